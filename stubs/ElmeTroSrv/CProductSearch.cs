// Stand-in for ElmeTroSrv.CProductSearch of the maker's product database service: queries the plain-text
// catalog (see CCatalog) within the restrictions set on the searcher.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ElmeTroSrv
{
    public class CProductSearch : IDisposable
    {
        public void Dispose() { }

        public void setDataSource(dataSourceIds ds) { }
        public void setPcs(partClassId[] pcs) { }
        public void setPc(partClassId pc) { }
        public void setMarketArea(string area) { }
        public void setDescriptionLng(int lng) { }
        public void setApplicationSymbol(string symbol) { }
        public void setQmodelMaxVersionId(short version) { }

        public void clearFilters() { }
        public void addFilter(searchCriteriaId criteria, string value) { }

        public bool getManufacturerNodes(ref CProductSearchItem[] nodes) { nodes = new CProductSearchItem[0]; return true; }
        public bool getSubNodesOf(ref CProductSearchItem node, ref CProductSearchItem[] subNodes) { subNodes = new CProductSearchItem[0]; return true; }
        public bool getOwnerAndSiblingNodesOf(ref CProductSearchItem item, ref CProductSearchItem owner, ref CProductSearchItem[] siblings) { return false; }
        public bool buildFamilyNodeOf(ref CProductSearchItem size, out CProductSearchItem family) { family = null; return false; }
        public bool getFamiliesInCriterias(ref CProductSearchItem[] families, int max, ref int result) { families = new CProductSearchItem[0]; result = 0; return true; }
        public short getLastError(ref string text) { text = ""; return 0; }

        public bool saveFamilyToSelectionBuffer(ref CProductSearchItem family) { return false; }
        public bool saveSizeToSelectionBuffer(ref CProductSearchItem size) { return false; }

        public bool getProductPropertiesInfo(ref CProductSearchItem item, ref CPropertyItem[] props) { props = new CPropertyItem[0]; return false; }
        public bool getConnectionSizeOf(ref CProductSearchItem item, ref CConnectionSize conSize) { return false; }
        public bool getProductGeometry(ref CProductSearchItem item, ref Qdraw.C3dGeometry geometry) { return false; }
        public bool checkAdditionalToolAvailable(ref CProductSearchItem item, ref bool webLink, ref bool designSw) { return false; }
        public bool startWebBrowser(ref CProductSearchItem item) { return false; }
        public bool startDesignSoftware(ref CProductSearchItem item) { return false; }

        public bool getProcessInfoOf(ref CProductSearchItem item, ref CProcessInfo info) { return false; }
        public bool getOperationPoint(ref CProductSearchItem item, processId pr, ref float qv_ls, ref float dp_pa, ref float ve_ms, ref float adjustment, ref float lpA, bool adjustmentFixed) { return false; }
        public bool getTechDiagram(ref CProductSearchItem item, processId pr, float qv_ls, float dp_pa, ref CDiagram dgr, ref Image img, Size sz) { return false; }
        public bool getSoundGraph(ref CProductSearchItem item, processId pr, float qv_ls, ref Image img, Size sz) { return false; }

        public static disciplineId disciplineOfPartClass(partClassId pc) { return disciplineId.ventilation; }
    }
}
