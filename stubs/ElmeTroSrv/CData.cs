// Stand-in for the data classes of the maker's product database service (ElmeTroSrv): a product's
// property, connection size, processes and technical diagram, as the catalog holds them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace ElmeTroSrv
{
    /// <summary>One property of a product as shown in a property grid.</summary>
    public class CPropertyItem
    {
        public CPropertyItem()
        {
            name = value = unit = category = "";
        }

        public string name { get; set; }
        public string value { get; set; }
        public string unit { get; set; }
        public string category { get; set; }

        public override string ToString()
        {
            return name + ": " + value + (string.IsNullOrEmpty(unit) ? "" : " " + unit);
        }
    }

    /// <summary>A connection size in millimetres: a diameter for a round connection, else width and height.</summary>
    public class CConnectionSize
    {
        public bool round;
        public double diameter;
        public double width;
        public double height;

        /// <summary>The cross-section in m².</summary>
        internal double area
        {
            get { return round ? Math.PI * diameter * diameter / 4e6 : width * height / 1e6; }
        }

        /// <summary>Reads "round:160" or "rect:300x150" (mm).</summary>
        internal static CConnectionSize parse(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;
            string[] p = s.Split(':');
            CConnectionSize c = new CConnectionSize() { round = p[0] == "round" };
            string[] v = p[p.Length - 1].Split('x');
            if (c.round)
                c.diameter = CFlowData.num(v[0]);
            else
            {
                c.width = CFlowData.num(v[0]);
                c.height = CFlowData.num(v[v.Length - 1]);
            }
            return c;
        }

        public override string ToString()
        {
            return round ? "Ø" + diameter + " mm" : width + " x " + height + " mm";
        }
    }

    /// <summary>The processes a product has.</summary>
    public class CProcessInfo
    {
        public static CProcessInfo empty = new CProcessInfo();

        private processId[] m_ids = new processId[0];
        private bool m_adjustment, m_sound;

        public CProcessInfo() { }

        internal CProcessInfo(CFlowData data)
        {
            m_ids = data.processes.ToArray();
            m_adjustment = data.adjMax > 0;
            m_sound = data.lpaRef > 0;
        }

        public processId[] processIds { get { return (processId[])m_ids.Clone(); } }

        public bool hasAdjustment(processId pr) { return m_adjustment && Array.IndexOf(m_ids, pr) >= 0; }

        public bool hasSoundData(processId pr) { return m_sound && Array.IndexOf(m_ids, pr) >= 0; }
    }

    /// <summary>
    /// The flow data of a catalog node (with what it inherits from its owners): the pressure drop
    /// curve at full opening, the adjustment range, the reference sound level and the cross-section.
    /// </summary>
    internal class CFlowData
    {
        public List<processId> processes = new List<processId>();
        public List<PointF> curve = new List<PointF>();  // l/s, Pa at full opening
        public float adjMin, adjMax, adjNominal;         // adjustment position; dp grows with (adjMax/adj)²
        public float nominal;                            // nominal flow, l/s
        public float qvRef, lpaRef;                      // LpA dB(A) at qvRef l/s, full opening
        public double area;                              // m²

        internal static double num(string s)
        {
            double d;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>null when the node has no process data.</summary>
        public static CFlowData of(CNode n)
        {
            string procs = n.inherited("proc"), curve = n.inherited("curve");
            if (procs == null || curve == null)
                return null;
            CFlowData d = new CFlowData();
            foreach (string p in procs.Split(','))
            {
                processId pr;
                if (Enum.TryParse(p.Trim(), out pr))
                    d.processes.Add(pr);
            }
            foreach (string pt in curve.Split(';'))
            {
                string[] xy = pt.Split(':');
                d.curve.Add(new PointF((float)num(xy[0]), (float)num(xy[xy.Length - 1])));
            }
            d.curve.Sort((a, b) => a.X.CompareTo(b.X));
            string[] adj = (n.inherited("adj") ?? "").Split(':');
            if (adj.Length == 3)
            {
                d.adjMin = (float)num(adj[0]); d.adjMax = (float)num(adj[1]); d.adjNominal = (float)num(adj[2]);
            }
            string[] snd = (n.inherited("sound") ?? "").Split(':');
            if (snd.Length == 2)
            {
                d.qvRef = (float)num(snd[0]); d.lpaRef = (float)num(snd[1]);
            }
            d.nominal = (float)n.number("nominal");
            if (d.nominal <= 0)
                d.nominal = (d.qvMin + d.qvMax) / 2;
            CConnectionSize c = CConnectionSize.parse(n.inherited("conn"));
            d.area = c == null ? 0 : c.area;
            return d;
        }

        public float qvMin { get { return curve[0].X; } }

        public float qvMax { get { return curve[curve.Count - 1].X; } }

        /// <summary>Pressure drop at full opening: the curve, and k·qv² beyond its ends.</summary>
        public float dpOpen(float qv)
        {
            for (int i = 1; i < curve.Count; i++)
                if (qv <= curve[i].X && qv >= curve[i - 1].X)
                    return curve[i - 1].Y + (curve[i].Y - curve[i - 1].Y) * (qv - curve[i - 1].X) / (curve[i].X - curve[i - 1].X);
            PointF end = qv < qvMin ? curve[0] : curve[curve.Count - 1];
            return end.X <= 0 ? end.Y : end.Y * qv * qv / (end.X * end.X);
        }

        public float clampAdj(float adj)
        {
            return adjMax <= 0 ? 0 : Math.Max(adjMin, Math.Min(adjMax, adj));
        }

        public float factor(float adj)
        {
            return adjMax <= 0 || adj <= 0 ? 1 : (adjMax / adj) * (adjMax / adj);
        }

        public float dp(float qv, float adj) { return dpOpen(qv) * factor(adj); }

        /// <summary>The adjustment that gives dp at qv, within the adjustment range.</summary>
        public float adjFor(float qv, float dp)
        {
            return dp <= 0 ? clampAdj(adjNominal) : clampAdj((float)(adjMax * Math.Sqrt(dpOpen(qv) / dp)));
        }

        public float velocity(float qv) { return area > 0 ? (float)(qv / 1000 / area) : 0; }

        public float lpa(float qv, float adj)
        {
            if (lpaRef <= 0 || qv <= 0)
                return 0;
            return (float)(lpaRef + 50 * Math.Log10(qv / qvRef) + 10 * Math.Log10(factor(adj)));
        }
    }

    /// <summary>The data of a product's technical diagram: pressure drop (Pa) over flow (l/s).</summary>
    public class CDiagram
    {
        internal const int LEFT = 46, RIGHT = 10, TOP = 10, BOTTOM = 30;

        public processId process;
        public float xMin, xMax, yMin, yMax;
        public string xUnit = "l/s", yUnit = "Pa";
        /// <summary>Curves at the adjustment positions in curveAdjustments (one curve, 0, without adjustment).</summary>
        public List<PointF[]> curves = new List<PointF[]>();
        public List<float> curveAdjustments = new List<float>();
        public float opFlow, opPressure;

        /// <summary>The flow (l/s) at pixel column x of a picture of size sz.</summary>
        public float flowAt(int x, Size sz)
        {
            return xMin + (xMax - xMin) * (x - LEFT) / Math.Max(1, sz.Width - LEFT - RIGHT);
        }

        /// <summary>The pressure drop (Pa) at pixel row y of a picture of size sz.</summary>
        public float pressureAt(int y, Size sz)
        {
            return yMin + (yMax - yMin) * (sz.Height - BOTTOM - y) / Math.Max(1, sz.Height - TOP - BOTTOM);
        }

        PointF pixel(float qv, float dp, Size sz)
        {
            return new PointF(LEFT + (qv - xMin) / (xMax - xMin) * (sz.Width - LEFT - RIGHT),
                sz.Height - BOTTOM - (dp - yMin) / (yMax - yMin) * (sz.Height - TOP - BOTTOM));
        }

        internal Image render(Size sz)
        {
            Bitmap bmp = new Bitmap(Math.Max(sz.Width, LEFT + RIGHT + 10), Math.Max(sz.Height, TOP + BOTTOM + 10));
            sz = bmp.Size;
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = new Font(FontFamily.GenericSansSerif, 7f))
            {
                g.Clear(Color.White);
                Rectangle plot = new Rectangle(LEFT, TOP, sz.Width - LEFT - RIGHT, sz.Height - TOP - BOTTOM);
                for (int i = 0; i <= 4; i++)
                {
                    float x = plot.Left + plot.Width * i / 4f, y = plot.Bottom - plot.Height * i / 4f;
                    g.DrawLine(Pens.Gainsboro, x, plot.Top, x, plot.Bottom);
                    g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
                    g.DrawString((xMin + (xMax - xMin) * i / 4).ToString("0"), f, Brushes.Black, x - 8, plot.Bottom + 2);
                    g.DrawString((yMin + (yMax - yMin) * i / 4).ToString("0"), f, Brushes.Black, 2, y - 6);
                }
                g.DrawRectangle(Pens.Black, plot);
                g.DrawString(xUnit, f, Brushes.Black, plot.Right - 20, plot.Bottom + 14);
                g.DrawString(yUnit, f, Brushes.Black, 2, plot.Top + plot.Height / 2);
                g.SetClip(plot);
                foreach (PointF[] c in curves)
                {
                    PointF[] px = Array.ConvertAll(c, p => pixel(p.X, p.Y, sz));
                    g.DrawLines(Pens.SteelBlue, px);
                }
                if (opFlow > 0)
                {
                    PointF op = pixel(opFlow, opPressure, sz);
                    g.FillEllipse(Brushes.Red, op.X - 3, op.Y - 3, 6, 6);
                }
            }
            return bmp;
        }
    }
}
