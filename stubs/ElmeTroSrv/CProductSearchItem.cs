// Stand-in for ElmeTroSrv.CProductSearchItem of the maker's product database service: one node of the
// catalog (database, manufacturer, product class/group, family, sub-family or size).

namespace ElmeTroSrv
{
    public class CProductSearchItem
    {
        public CProductSearchItem()
        {
            id = "";
            desc = "";
            code = "";
        }

        /// <summary>The node id; a browser may append ";tooltip" to it.</summary>
        public string id { get; set; }

        public string desc { get; set; }

        public string code { get; set; }

        internal string kind { get; set; }

        internal partClassId partClass { get; set; }

        internal bool subNodes { get; set; }

        internal bool diagram { get; set; }

        public partClassId pcId()
        {
            return partClass;
        }

        public bool isDatabase() { return kind == CCatalog.KIND_DATABASE || kind == CCatalog.KIND_MANUFACTURER; }

        public bool isProductClass() { return kind == CCatalog.KIND_CLASS; }

        public bool isProductGroup() { return kind == CCatalog.KIND_GROUP; }

        public bool isProductFamily() { return kind == CCatalog.KIND_FAMILY; }

        public bool isProductSubFamily() { return kind == CCatalog.KIND_SUBFAMILY; }

        public bool isProductSize() { return kind == CCatalog.KIND_SIZE; }

        public bool hasSubNodes() { return subNodes; }

        public bool mayHasDiagram() { return diagram; }

        public override string ToString()
        {
            return code + " " + desc;
        }
    }
}
