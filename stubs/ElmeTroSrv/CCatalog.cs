// Stand-in for the catalog store of the maker's product database service: reads the plain-text catalog.
using System.Collections.Generic;

namespace ElmeTroSrv
{
    internal class CCatalog
    {
        public const string KIND_DATABASE = "database";
        public const string KIND_MANUFACTURER = "manufacturer";
        public const string KIND_CLASS = "class";
        public const string KIND_GROUP = "group";
        public const string KIND_FAMILY = "family";
        public const string KIND_SUBFAMILY = "subfamily";
        public const string KIND_SIZE = "size";
    }
}
