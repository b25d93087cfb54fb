// Stand-in for ElmeTroSrv.CProductSearch of the maker's product database service: queries the plain-text
// catalog (see CCatalog) within the restrictions set on the searcher and the criteria added to it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace ElmeTroSrv
{
    public class CProductSearch : IDisposable
    {
        private dataSourceIds m_source = dataSourceIds.local;
        private List<partClassId> m_pcs = new List<partClassId>();
        private string m_marketArea = "";
        private int m_lng;
        private string m_appSymbol = "";
        private short m_maxModelVersion;
        private List<KeyValuePair<searchCriteriaId, string>> m_criteria = new List<KeyValuePair<searchCriteriaId, string>>();
        private short m_errorCode;
        private string m_errorText = "";

        public void Dispose()
        {
            m_criteria.Clear();
        }

        #region restrictions

        public void setDataSource(dataSourceIds ds) { m_source = ds; }

        public void setPcs(partClassId[] pcs) { m_pcs = new List<partClassId>(pcs ?? new partClassId[0]); }

        public void setPc(partClassId pc) { m_pcs = new List<partClassId>() { pc }; }

        public void setMarketArea(string area) { m_marketArea = area ?? ""; }

        public void setDescriptionLng(int lng) { m_lng = lng; }

        public void setApplicationSymbol(string symbol) { m_appSymbol = symbol ?? ""; }

        public void setQmodelMaxVersionId(short version) { m_maxModelVersion = version; }

        public void clearFilters() { m_criteria.Clear(); }

        /// <summary>Adds a criterion, in the string format of the browser's search filter, to every later query.</summary>
        public void addFilter(searchCriteriaId criteria, string value)
        {
            m_criteria.Add(new KeyValuePair<searchCriteriaId, string>(criteria, value ?? ""));
        }

        #endregion

        #region tree queries

        public bool getManufacturerNodes(ref CProductSearchItem[] nodes)
        {
            nodes = new CProductSearchItem[0];
            CCatalog cat = catalog();
            if (cat == null)
                return false;
            List<CProductSearchItem> list = new List<CProductSearchItem>();
            foreach (CNode n in cat.order)
                if (n.kind == CCatalog.KIND_MANUFACTURER && visible(n))
                    list.Add(item(n));
            nodes = list.ToArray();
            return true;
        }

        public bool getSubNodesOf(ref CProductSearchItem node, ref CProductSearchItem[] subNodes)
        {
            subNodes = new CProductSearchItem[0];
            CNode n = find(node);
            if (n == null)
                return false;
            subNodes = children(n);
            return true;
        }

        /// <summary>Replaces item by the catalog's node of its id; owner and siblings are its owner and the owner's nodes.</summary>
        public bool getOwnerAndSiblingNodesOf(ref CProductSearchItem item, ref CProductSearchItem owner, ref CProductSearchItem[] siblings)
        {
            CNode n = find(item);
            if (n == null)
                return false;
            item = this.item(n);
            if (n.parent == null)
            {
                owner = new CProductSearchItem();
                siblings = new CProductSearchItem[] { item };
                return true;
            }
            owner = this.item(n.parent);
            siblings = children(n.parent);
            return true;
        }

        public bool buildFamilyNodeOf(ref CProductSearchItem size, out CProductSearchItem family)
        {
            family = null;
            CNode n = find(size);
            if (n == null)
                return false;
            for (CNode p = n.parent; p != null; p = p.parent)
                if (p.kind == CCatalog.KIND_FAMILY || p.kind == CCatalog.KIND_SUBFAMILY)
                {
                    family = item(p);
                    return true;
                }
            return error(3, "'" + n.id + "' has no family");
        }

        #endregion

        #region search

        /// <summary>
        /// The families that meet the restrictions and criteria. result: 0 when found (or none), the
        /// count when more than max, -1 when the catalog cannot be read (see getLastError).
        /// </summary>
        public bool getFamiliesInCriterias(ref CProductSearchItem[] families, int max, ref int result)
        {
            families = new CProductSearchItem[0];
            CCatalog cat = catalog();
            if (cat == null)
            {
                result = -1;
                return false;
            }
            List<CProductSearchItem> list = new List<CProductSearchItem>();
            int count = 0;
            foreach (CNode n in cat.order)
                if (n.kind == CCatalog.KIND_FAMILY && visible(n) && count++ < max)
                    list.Add(item(n));
            families = list.ToArray();
            result = count > max ? count : 0;
            return true;
        }

        /// <summary>The code and text of the last error of this searcher (0: none).</summary>
        public short getLastError(ref string text)
        {
            text = m_errorText;
            return m_errorCode;
        }

        #endregion

        #region selection buffer

        public bool saveFamilyToSelectionBuffer(ref CProductSearchItem family)
        {
            CNode n = find(family);
            if (n == null)
                return false;
            if (n.kind != CCatalog.KIND_FAMILY && n.kind != CCatalog.KIND_SUBFAMILY)
                return error(3, "'" + n.id + "' is not a family");
            return saveSelection(n);
        }

        public bool saveSizeToSelectionBuffer(ref CProductSearchItem size)
        {
            CNode n = find(size);
            if (n == null)
                return false;
            if (n.kind != CCatalog.KIND_SIZE)
                return error(3, "'" + n.id + "' is not a size");
            return saveSelection(n);
        }

        /// <summary>Writes the selection buffer: one line kind|id|code|description|part class|manufacturer.</summary>
        bool saveSelection(CNode n)
        {
            CNode manu = n.ancestor(CCatalog.KIND_MANUFACTURER);
            string line = string.Join("|", n.kind, n.id, n["code"] ?? "", desc(n), n.partClass.ToString(), manu == null ? "" : desc(manu));
            try
            {
                File.WriteAllText(QpdSrv.selectionBufferFile, line + Environment.NewLine);
            }
            catch (Exception ex)
            {
                return error(4, "cannot write the selection buffer: " + ex.Message);
            }
            return true;
        }

        #endregion

        #region product data

        /// <summary>The catalog's properties of the node and of its owners up to the family.</summary>
        public bool getProductPropertiesInfo(ref CProductSearchItem item, ref CPropertyItem[] props)
        {
            props = new CPropertyItem[0];
            CNode n = find(item);
            if (n == null)
                return false;
            List<CPropertyItem> list = new List<CPropertyItem>();
            CNode manu = n.ancestor(CCatalog.KIND_MANUFACTURER);
            list.Add(new CPropertyItem() { name = "Code", value = n["code"] ?? "", category = "General" });
            list.Add(new CPropertyItem() { name = "Description", value = desc(n), category = "General" });
            if (manu != null)
                list.Add(new CPropertyItem() { name = "Manufacturer", value = desc(manu), category = "General" });
            CConnectionSize c = CConnectionSize.parse(n.inherited("conn"));
            if (c != null)
                list.Add(new CPropertyItem() { name = "Connection size", value = c.ToString(), category = "Dimensions" });
            foreach (string dim in new string[] { "length", "width", "height", "diameter" })
                if (n.inherited(dim) != null)
                    list.Add(new CPropertyItem() { name = char.ToUpper(dim[0]) + dim.Substring(1), value = n.inherited(dim), unit = "mm", category = "Dimensions" });
            List<CNode> chain = new List<CNode>();
            for (CNode p = n; p != null && p.kind != CCatalog.KIND_GROUP && p.kind != CCatalog.KIND_MANUFACTURER; p = p.parent)
                chain.Insert(0, p);
            foreach (CNode p in chain)
                foreach (string prop in p.all("prop"))
                {
                    string[] v = prop.Split(';');
                    list.Add(new CPropertyItem() { name = v[0], value = v.Length > 1 ? v[1] : "", unit = v.Length > 2 ? v[2] : "", category = v.Length > 3 ? v[3] : "General" });
                }
            props = list.ToArray();
            return true;
        }

        public bool getConnectionSizeOf(ref CProductSearchItem item, ref CConnectionSize conSize)
        {
            CNode n = find(item);
            if (n == null)
                return false;
            CConnectionSize c = CConnectionSize.parse(n.inherited("conn"));
            if (c == null)
                return error(5, "'" + n.id + "' has no connection size");
            if (conSize == null)
                conSize = new CConnectionSize();
            conSize.round = c.round;
            conSize.diameter = c.diameter;
            conSize.width = c.width;
            conSize.height = c.height;
            return true;
        }

        /// <summary>Fills the geometry with the node's dimensions; false when the catalog has none.</summary>
        public bool getProductGeometry(ref CProductSearchItem item, ref Qdraw.C3dGeometry geometry)
        {
            CNode n = find(item);
            // A family without dimensions of its own is drawn as its first size.
            while (n != null && n.number("length") <= 0 && n.children.Count > 0)
                n = n.children[0];
            if (n == null)
                return false;
            double l = n.number("length"), d = n.number("diameter"), w = n.number("width"), h = n.number("height");
            if (l <= 0 || (d <= 0 && (w <= 0 || h <= 0)))
                return error(5, "'" + n.id + "' has no geometry");
            if (geometry == null)
                geometry = new Qdraw.C3dGeometry();
            geometry.setDimensions(l, d, w, h);
            return true;
        }

        public bool checkAdditionalToolAvailable(ref CProductSearchItem item, ref bool webLink, ref bool designSw)
        {
            CNode n = find(item);
            webLink = n != null && n.inherited("web") != null;
            designSw = n != null && n.inherited("design") != null;
            return webLink || designSw;
        }

        /// <summary>Starts no browser (a host program): reports the address that would be opened.</summary>
        public bool startWebBrowser(ref CProductSearchItem item)
        {
            return report(item, "web", "web browser");
        }

        /// <summary>Starts no design software (a host program): reports what would be opened.</summary>
        public bool startDesignSoftware(ref CProductSearchItem item)
        {
            return report(item, "design", "design software");
        }

        bool report(CProductSearchItem item, string key, string program)
        {
            CNode n = find(item);
            string target = n == null ? null : n.inherited(key);
            if (target == null)
                return n != null && error(5, "'" + n.id + "' has no " + program);
            m_errorCode = 0;
            m_errorText = "would open " + program + ": " + target;
            Trace.WriteLine(m_errorText);
            return true;
        }

        #endregion

        #region process data

        /// <summary>The processes of the product; a family has those of its first size with process data.</summary>
        public bool getProcessInfoOf(ref CProductSearchItem item, ref CProcessInfo info)
        {
            CNode n = find(item);
            CFlowData d = n == null ? null : flowDataBelow(n);
            info = d == null ? CProcessInfo.empty : new CProcessInfo(d);
            return n != null;
        }

        /// <summary>
        /// Solves the operation point at qv_ls (&lt;= 0: the nominal flow). With adjustmentFixed the given
        /// adjustment is used; else, with dp_pa &gt; 0, the adjustment that meets dp_pa; else the nominal one.
        /// </summary>
        public bool getOperationPoint(ref CProductSearchItem item, processId pr, ref float qv_ls, ref float dp_pa, ref float ve_ms, ref float adjustment, ref float lpA, bool adjustmentFixed)
        {
            CFlowData d = flowData(item, pr);
            if (d == null)
                return false;
            if (qv_ls <= 0)
                qv_ls = d.nominal;
            adjustment = adjustmentFixed ? d.clampAdj(adjustment) : d.adjFor(qv_ls, dp_pa);
            dp_pa = d.dp(qv_ls, adjustment);
            ve_ms = d.velocity(qv_ls);
            lpA = d.lpa(qv_ls, adjustment);
            return true;
        }

        /// <summary>The diagram of the process with the operation point (qv_ls, dp_pa) and its picture of size sz.</summary>
        public bool getTechDiagram(ref CProductSearchItem item, processId pr, float qv_ls, float dp_pa, ref CDiagram dgr, ref Image img, Size sz)
        {
            CFlowData d = flowData(item, pr);
            if (d == null)
                return false;
            dgr = new CDiagram() { process = pr, xMax = d.qvMax * 1.1f, opFlow = qv_ls, opPressure = dp_pa };
            dgr.yMax = Math.Max(d.dpOpen(d.qvMax) * 4, dp_pa * 1.2f);
            int steps = d.adjMax > 0 ? 4 : 0;
            for (int i = 0; i <= steps; i++)
            {
                float adj = steps == 0 ? 0 : d.adjMax - (d.adjMax - d.adjMin) * i / steps;
                PointF[] c = new PointF[21];
                for (int k = 0; k < c.Length; k++)
                {
                    float qv = dgr.xMax * k / (c.Length - 1);
                    c[k] = new PointF(qv, d.dp(qv, adj));
                }
                dgr.curves.Add(c);
                dgr.curveAdjustments.Add(adj);
            }
            if (!sz.IsEmpty)
                img = dgr.render(sz);
            return true;
        }

        static readonly int[] sm_bands = { 63, 125, 250, 500, 1000, 2000, 4000, 8000 };
        static readonly float[] sm_bandOffsets = { 6, 4, 1, -1, -4, -8, -13, -19 };

        /// <summary>A picture of the octave band sound levels at qv_ls.</summary>
        public bool getSoundGraph(ref CProductSearchItem item, processId pr, float qv_ls, ref Image img, Size sz)
        {
            CFlowData d = flowData(item, pr);
            if (d == null || d.lpaRef <= 0 || sz.IsEmpty)
                return false;
            float lpa = d.lpa(qv_ls > 0 ? qv_ls : d.nominal, d.adjNominal);
            Bitmap bmp = new Bitmap(sz.Width, sz.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = new Font(FontFamily.GenericSansSerif, 7f))
            {
                g.Clear(Color.White);
                float w = (sz.Width - 20f) / sm_bands.Length, h = sz.Height - 30f;
                for (int i = 0; i < sm_bands.Length; i++)
                {
                    float level = Math.Max(0, lpa + sm_bandOffsets[i]), bar = h * Math.Min(1, level / 80);
                    g.FillRectangle(Brushes.SteelBlue, 10 + i * w + 2, 10 + h - bar, w - 4, bar);
                    g.DrawString(sm_bands[i] < 1000 ? sm_bands[i].ToString() : (sm_bands[i] / 1000) + "k", f, Brushes.Black, 10 + i * w, sz.Height - 18);
                }
                g.DrawString("LpA " + lpa.ToString("F0") + " dB(A)", f, Brushes.Black, 10, 0);
            }
            img = bmp;
            return true;
        }

        CFlowData flowData(CProductSearchItem item, processId pr)
        {
            CNode n = find(item);
            CFlowData d = n == null ? null : CFlowData.of(n);
            if (d == null || !d.processes.Contains(pr))
            {
                if (n != null)
                    error(5, "'" + n.id + "' has no data for " + pr);
                return null;
            }
            return d;
        }

        #endregion

        /// <summary>All part classes of the catalog are air handling parts.</summary>
        public static disciplineId disciplineOfPartClass(partClassId pc)
        {
            return disciplineId.ventilation;
        }

        #region Implementation

        bool error(short code, string text)
        {
            m_errorCode = code;
            m_errorText = text;
            return false;
        }

        /// <summary>The catalog of the data source: the content folder, or the web address for the cloud.</summary>
        CCatalog catalog()
        {
            try
            {
                CCatalog cat = CCatalog.of(m_source == dataSourceIds.cloud ? QpdSrv.webFolder() : QpdSrv.contentFolder);
                m_errorCode = 0;
                m_errorText = "";
                return cat;
            }
            catch (CCatalogException ex)
            {
                error(1, ex.Message);
                return null;
            }
        }

        CNode find(CProductSearchItem item)
        {
            CCatalog cat = catalog();
            if (cat == null || item == null)
                return null;
            string id = item.id ?? "";
            if (id.IndexOf(';') >= 0)
                id = id.Substring(0, id.IndexOf(';'));
            CNode n;
            if (!cat.nodes.TryGetValue(id, out n))
                error(2, "no node '" + id + "' in the catalog");
            return n;
        }

        CProductSearchItem[] children(CNode n)
        {
            List<CProductSearchItem> list = new List<CProductSearchItem>();
            foreach (CNode c in n.children)
                if (visible(c))
                    list.Add(item(c));
            return list.ToArray();
        }

        CProductSearchItem item(CNode n)
        {
            bool sub = false;
            foreach (CNode c in n.children)
                sub |= visible(c);
            return new CProductSearchItem() {
                id = n.id, code = n["code"] ?? "", desc = desc(n), kind = n.kind, partClass = n.partClass,
                subNodes = sub, diagram = flowDataBelow(n) != null
            };
        }

        /// <summary>The flow data of the node, else of the first node below it that has some.</summary>
        static CFlowData flowDataBelow(CNode n)
        {
            CFlowData d = CFlowData.of(n);
            for (int i = 0; d == null && i < n.children.Count; i++)
                d = flowDataBelow(n.children[i]);
            return d;
        }

        /// <summary>The description in the description language (desc.&lt;language id&gt;), else the default one.</summary>
        string desc(CNode n)
        {
            return n["desc." + m_lng] ?? n["desc"] ?? "";
        }

        static bool listHas(string list, string value)
        {
            foreach (string s in list.Split(','))
                if (string.Equals(s.Trim(), value.Trim(), StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        /// <summary>
        /// A family, sub-family or size is visible when it meets the restrictions and, with its sizes, the
        /// criteria; any other node when a visible family is below it.
        /// </summary>
        bool visible(CNode n)
        {
            if (n.kind != CCatalog.KIND_FAMILY && n.kind != CCatalog.KIND_SUBFAMILY && n.kind != CCatalog.KIND_SIZE)
            {
                foreach (CNode c in n.children)
                    if (visible(c))
                        return true;
                return false;
            }
            if (m_pcs.Count > 0 && !m_pcs.Contains(n.partClass))
                return false;
            string market = n.inherited("market"), app = n.inherited("app");
            if (m_marketArea.Length > 0 && market != null && !listHas(market, m_marketArea))
                return false;
            if (m_appSymbol.Length > 0 && app != null && !listHas(app, m_appSymbol))
                return false;
            if (m_maxModelVersion > 0 && n.number("model") > m_maxModelVersion)
                return false;
            bool hasSizes = false;
            foreach (CNode c in n.children)
                if (c.kind == CCatalog.KIND_SIZE || c.kind == CCatalog.KIND_SUBFAMILY)
                {
                    hasSizes = true;
                    if (visible(c))
                        return true;
                }
            return !hasSizes && meetsCriteria(n);
        }

        bool meetsCriteria(CNode n)
        {
            foreach (KeyValuePair<searchCriteriaId, string> c in m_criteria)
                if (!meets(n, c.Key, c.Value))
                    return false;
            return true;
        }

        static double[] numbers(string crit)
        {
            // the browser writes the numbers in the current culture
            return Array.ConvertAll(crit.Split('|'), s => { double d; return double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? d : 0; });
        }

        static double toUnit(double value, double unit, unitId to)
        {
            CUnits.convertValue(ref value, (unitId)(int)unit, to);
            return value;
        }

        bool textHas(CNode n, string text, bool code, bool description)
        {
            text = text.Replace("*", "").Trim();
            for (CNode p = n; p != null && p.kind != CCatalog.KIND_GROUP && p.kind != CCatalog.KIND_MANUFACTURER; p = p.parent)
                foreach (KeyValuePair<string, string> f in p.fields)
                    if (((code && f.Key == "code") || (description && f.Key.StartsWith("desc")))
                        && f.Value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                        return true;
            return false;
        }

        /// <summary>Evaluates one criterion string (formats of the browser's CProductSearchFilter) on a node.</summary>
        bool meets(CNode n, searchCriteriaId id, string crit)
        {
            double[] v = numbers(crit);
            switch (id)
            {
                case searchCriteriaId.C_MANUFACTURER:
                    CNode manu = n.ancestor(CCatalog.KIND_MANUFACTURER);
                    if (manu == null)
                        return false;
                    foreach (KeyValuePair<string, string> f in manu.fields)
                        if (f.Key.StartsWith("desc") && listHas(crit, f.Value))
                            return true;
                    return listHas(crit, manu.id);
                case searchCriteriaId.QK:
                    return textHas(n, crit, true, true);
                case searchCriteriaId.N_CODE:
                    return textHas(n, crit, true, false);
                case searchCriteriaId.N_DESC:
                    return textHas(n, crit, false, true);
                case searchCriteriaId.C_ADD_ATTR:
                    string[] a = crit.Split(new char[] { '|' }, 2);
                    for (CNode p = n; p != null; p = p.parent)
                        foreach (string attr in p.all("attr"))
                        {
                            string[] kv = attr.Split(new char[] { ':' }, 2);
                            if (kv[0] == a[0] && (a.Length < 2 || a[1].Length == 0 || (kv.Length > 1 && string.Equals(kv[1], a[1], StringComparison.OrdinalIgnoreCase))))
                                return true;
                        }
                    return false;
                case searchCriteriaId.ED_INSTALLATION:
                    return n.inherited("install") != null && listHas(n.inherited("install"), crit);
                case searchCriteriaId.ED_ADJUSTABLE:
                    CFlowData fd = CFlowData.of(n);
                    return fd != null && fd.adjMax > 0;
                case searchCriteriaId.ED_IP:
                    // mode|number: 0 at least, 1 exactly, 2 at most
                    double ip = n.number("ip");
                    return ip > 0 && (v[0] == 1 ? ip == v[1] : v[0] == 2 ? ip <= v[1] : ip >= v[1]);
                case searchCriteriaId.PP_CONNECTION_SIZE:
                    CConnectionSize cs = CConnectionSize.parse(n.inherited("conn"));
                    if (cs == null || v.Length < 5)
                        return false;
                    double s1 = toUnit(v[3], v[0], unitId.unit_mm), s2 = toUnit(v[4], v[0], unitId.unit_mm);
                    if (v[1] == 0)
                        return cs.round && Math.Abs(cs.diameter - s1) < 1;
                    return !cs.round && ((Math.Abs(cs.width - s1) < 1 && Math.Abs(cs.height - s2) < 1) || (Math.Abs(cs.width - s2) < 1 && Math.Abs(cs.height - s1) < 1));
                case searchCriteriaId.PP_LENGTH:
                case searchCriteriaId.PP_WIDTH:
                case searchCriteriaId.PP_HEIGHT:
                    // the largest dimension allowed; a round product's width and height are its diameter
                    string key = id == searchCriteriaId.PP_LENGTH ? "length" : id == searchCriteriaId.PP_WIDTH ? "width" : "height";
                    double dim = n.number(key) > 0 || key == "length" ? n.number(key) : n.number("diameter");
                    return dim > 0 && v.Length >= 4 && dim <= toUnit(v[3], v[0], unitId.unit_mm) + 0.5;
                case searchCriteriaId.QR_QV:
                case searchCriteriaId.QR_QVO:
                    CFlowData q = flowOf(n, id == searchCriteriaId.QR_QV);
                    double qv = q == null ? 0 : toUnit(v[1], v[0], unitId.UNIT_qvLs);
                    return q != null && qv >= q.qvMin && qv <= q.qvMax;
                case searchCriteriaId.QR_DP:
                case searchCriteriaId.QR_DPO:
                    bool air = id == searchCriteriaId.QR_DP;
                    CFlowData dpd = flowOf(n, air);
                    if (dpd == null)
                        return false;
                    float atQv = criterionFlow(air ? searchCriteriaId.QR_QV : searchCriteriaId.QR_QVO, dpd);
                    double min = toUnit(v[1], v[0], unitId.unit_Pa), max = toUnit(v[2], v[0], unitId.unit_Pa);
                    return (max <= 0 || dpd.dpOpen(atQv) <= max) && dpd.dp(atQv, dpd.adjMin) >= min;
                case searchCriteriaId.QR_LPA:
                    // sound levels are dB(A) whatever the unit id
                    CFlowData ld = flowOf(n, true);
                    return ld != null && ld.lpaRef > 0 && ld.lpa(criterionFlow(searchCriteriaId.QR_QV, ld), ld.adjMax) <= v[v.Length - 1];
                default:
                    return true;
            }
        }

        static readonly processId[] sm_liquidProcesses = { processId.processHeating, processId.processCooling };

        /// <summary>The node's flow data for an air process (air true) or a liquid one.</summary>
        static CFlowData flowOf(CNode n, bool air)
        {
            CFlowData d = CFlowData.of(n);
            if (d == null)
                return null;
            foreach (processId p in d.processes)
                if ((Array.IndexOf(sm_liquidProcesses, p) < 0) == air)
                    return d;
            return null;
        }

        /// <summary>The flow (l/s) of the flow criterion, else the nominal flow.</summary>
        float criterionFlow(searchCriteriaId flowId, CFlowData d)
        {
            foreach (KeyValuePair<searchCriteriaId, string> c in m_criteria)
                if (c.Key == flowId)
                {
                    double[] v = numbers(c.Value);
                    return (float)toUnit(v[1], v[0], unitId.UNIT_qvLs);
                }
            return d.nominal;
        }

        #endregion
    }
}
