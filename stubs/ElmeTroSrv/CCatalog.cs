// Stand-in for the catalog store of the maker's product database service: reads the plain-text catalog.
// Every *.cat file of a catalog folder holds one node a line: kind|id|parent|key=value|key=value...
// (kinds: database, manufacturer, class, group, family, subfamily, size; '#' starts a comment line).
// A key may repeat (prop, attr); see catalog/README.txt for the keys.
using System;
using System.Collections.Generic;
using System.IO;

namespace ElmeTroSrv
{
    internal class CCatalogException : Exception
    {
        public CCatalogException(string message) : base(message) { }
    }

    internal class CNode
    {
        public string kind, id, parentId;
        public CNode parent;
        public List<CNode> children = new List<CNode>();
        public List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public string this[string key]
        {
            get
            {
                foreach (KeyValuePair<string, string> f in fields)
                    if (f.Key == key)
                        return f.Value;
                return null;
            }
        }

        public IEnumerable<string> all(string key)
        {
            foreach (KeyValuePair<string, string> f in fields)
                if (f.Key == key)
                    yield return f.Value;
        }

        /// <summary>The value of this node or of the nearest owner that has it.</summary>
        public string inherited(string key)
        {
            for (CNode n = this; n != null; n = n.parent)
                if (n[key] != null)
                    return n[key];
            return null;
        }

        public double number(string key)
        {
            double d;
            string s = inherited(key);
            return s != null && double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public CNode ancestor(string nodeKind)
        {
            for (CNode n = this; n != null; n = n.parent)
                if (n.kind == nodeKind)
                    return n;
            return null;
        }

        public partClassId partClass
        {
            get
            {
                string pc = inherited("pc");
                partClassId id;
                return pc != null && Enum.TryParse(pc, out id) ? id : 0;
            }
        }
    }

    internal class CCatalog
    {
        public const string KIND_DATABASE = "database";
        public const string KIND_MANUFACTURER = "manufacturer";
        public const string KIND_CLASS = "class";
        public const string KIND_GROUP = "group";
        public const string KIND_FAMILY = "family";
        public const string KIND_SUBFAMILY = "subfamily";
        public const string KIND_SIZE = "size";

        static readonly string[] sm_kinds = { KIND_DATABASE, KIND_MANUFACTURER, KIND_CLASS, KIND_GROUP, KIND_FAMILY, KIND_SUBFAMILY, KIND_SIZE };
        static readonly object sm_lock = new object();
        static readonly Dictionary<string, CCatalog> sm_cache = new Dictionary<string, CCatalog>();

        public readonly Dictionary<string, CNode> nodes = new Dictionary<string, CNode>();
        public readonly List<CNode> order = new List<CNode>();
        string m_stamp;

        /// <summary>
        /// The catalog of a folder, read again when one of its *.cat files has changed.
        /// </summary>
        public static CCatalog of(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                throw new CCatalogException("catalog folder not found: '" + folder + "'");
            string[] files = Directory.GetFiles(folder, "*.cat");
            Array.Sort(files, StringComparer.Ordinal);
            string stamp = "";
            foreach (string f in files)
                stamp += f + "|" + QpdSrv.stampOf(f) + ";";
            lock (sm_lock)
            {
                CCatalog cat;
                if (sm_cache.TryGetValue(folder, out cat) && cat.m_stamp == stamp)
                    return cat;
                cat = new CCatalog();
                cat.m_stamp = stamp;
                foreach (string f in files)
                    cat.read(f);
                cat.link();
                sm_cache[folder] = cat;
                return cat;
            }
        }

        void read(string file)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(file);
            }
            catch (Exception ex)
            {
                throw new CCatalogException("cannot read " + file + ": " + ex.Message);
            }
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] parts = line.Split('|');
                if (parts.Length < 3 || Array.IndexOf(sm_kinds, parts[0]) < 0 || parts[1].Length == 0)
                    throw new CCatalogException(Path.GetFileName(file) + " line " + (i + 1) + ": expected kind|id|parent|key=value...");
                CNode n = new CNode() { kind = parts[0], id = parts[1], parentId = parts[2] };
                for (int p = 3; p < parts.Length; p++)
                {
                    int eq = parts[p].IndexOf('=');
                    if (eq <= 0)
                        throw new CCatalogException(Path.GetFileName(file) + " line " + (i + 1) + ": field without key=value: '" + parts[p] + "'");
                    n.fields.Add(new KeyValuePair<string, string>(parts[p].Substring(0, eq).Trim(), parts[p].Substring(eq + 1).Trim()));
                }
                if (nodes.ContainsKey(n.id))
                    throw new CCatalogException(Path.GetFileName(file) + " line " + (i + 1) + ": id '" + n.id + "' used twice");
                nodes[n.id] = n;
                order.Add(n);
            }
        }

        void link()
        {
            foreach (CNode n in order)
            {
                if (n.parentId.Length == 0)
                    continue;
                if (!nodes.TryGetValue(n.parentId, out n.parent))
                    throw new CCatalogException("node '" + n.id + "': owner '" + n.parentId + "' not found");
                n.parent.children.Add(n);
            }
        }
    }
}
