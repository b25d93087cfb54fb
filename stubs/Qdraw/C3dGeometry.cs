// Stand-in for the maker's geometry renderer (Qdraw.C3dGeometry): draws a product's outline from its
// catalog dimensions (filled in by ElmeTroSrv.CProductSearch.getProductGeometry) into a PNG with
// System.Drawing, in an oblique projection.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Qdraw
{
    public class C3dGeometry
    {
        private Color m_bkg = Color.White;
        private double m_length, m_diameter, m_width, m_height;

        public void setRenderBkgColor(short r, short g, short b)
        {
            m_bkg = Color.FromArgb(r, g, b);
        }

        /// <summary>Dimensions in mm: a round product has a diameter, a rectangular one width and height.</summary>
        internal void setDimensions(double length, double diameter, double width, double height)
        {
            m_length = length;
            m_diameter = diameter;
            m_width = width;
            m_height = height;
        }

        /// <summary>Draws the outline into a PNG of width x height pixels; false without dimensions.</summary>
        public bool drawPng(ref MemoryStream stream, short width, short height)
        {
            bool round = m_diameter > 0;
            double w = round ? m_diameter : m_width, h = round ? m_diameter : m_height;
            if (m_length <= 0 || w <= 0 || h <= 0 || width <= 0 || height <= 0)
                return false;
            // oblique projection: the length runs up and right at 30° and half scale
            double dx = m_length * 0.5 * Math.Cos(Math.PI / 6), dy = m_length * 0.5 * Math.Sin(Math.PI / 6);
            float scale = (float)Math.Min((width - 8) / (w + dx), (height - 8) / (h + dy));
            float fw = (float)(w * scale), fh = (float)(h * scale), fdx = (float)(dx * scale), fdy = (float)(dy * scale);
            float x0 = (width - fw - fdx) / 2, y0 = (height - fh - fdy) / 2 + fdy;
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Pen pen = new Pen(Color.DimGray, 1.5f))
                using (Brush side = new SolidBrush(Color.FromArgb(200, 205, 215)), front = new SolidBrush(Color.FromArgb(225, 230, 238)))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(m_bkg);
                    if (round)
                    {
                        RectangleF back = new RectangleF(x0 + fdx, y0 - fdy, fw, fh), face = new RectangleF(x0, y0, fw, fh);
                        // the outline lines touch both end circles where the radius is normal to the length
                        float r = fw / 2, nx = r * 0.5f, ny = r * 0.866f, cx = x0 + r, cy = y0 + r;
                        PointF[] body = { new PointF(cx + nx, cy + ny), new PointF(cx + nx + fdx, cy + ny - fdy), new PointF(cx - nx + fdx, cy - ny - fdy), new PointF(cx - nx, cy - ny) };
                        g.FillEllipse(side, back);
                        g.DrawEllipse(pen, back);
                        g.FillPolygon(side, body);
                        g.DrawLine(pen, body[0], body[1]);
                        g.DrawLine(pen, body[2], body[3]);
                        g.FillEllipse(front, face);
                        g.DrawEllipse(pen, face);
                    }
                    else
                    {
                        PointF[] top = { new PointF(x0, y0), new PointF(x0 + fdx, y0 - fdy), new PointF(x0 + fdx + fw, y0 - fdy), new PointF(x0 + fw, y0) };
                        PointF[] right = { new PointF(x0 + fw, y0), new PointF(x0 + fdx + fw, y0 - fdy), new PointF(x0 + fdx + fw, y0 - fdy + fh), new PointF(x0 + fw, y0 + fh) };
                        g.FillPolygon(side, top);
                        g.DrawPolygon(pen, top);
                        g.FillPolygon(side, right);
                        g.DrawPolygon(pen, right);
                        g.FillRectangle(front, x0, y0, fw, fh);
                        g.DrawRectangle(pen, x0, y0, fw, fh);
                    }
                }
                if (stream == null)
                    stream = new MemoryStream();
                bmp.Save(stream, ImageFormat.Png);
                stream.Position = 0;
            }
            return true;
        }
    }
}
