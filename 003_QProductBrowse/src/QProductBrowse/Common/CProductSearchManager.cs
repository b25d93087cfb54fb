using ElmeTroSrv;
using QProductBrowse.QProductBrowserForm;

namespace QProductBrowse.Common
{
    /// <summary>
    /// Holds the shared product searcher and the filters every searcher must follow: the common
    /// filter of the browse settings (manufacturers, attributes) and the active filter of the
    /// current search, if any.
    /// </summary>
    internal class CProductSearchManager
    {
        private static CProductSearchManager sm_instance;

        private CProductSearch m_ps;

        public static CProductSearchManager instance
        {
            get
            {
                if (sm_instance == null)
                {
                    sm_instance = new CProductSearchManager();
                }

                return sm_instance;
            }
        }

        /// <summary>
        /// The searcher used on threads that have none of their own.
        /// </summary>
        public CProductSearch productSearcher
        {
            get
            {
                if (m_ps == null)
                {
                    m_ps = new CProductSearch();
                }

                return m_ps;
            }
        }

        /// <summary>
        /// Content restriction of the browse settings; null for none.
        /// </summary>
        public CProductSearchFilter commonFilter { get; set; }

        /// <summary>
        /// Criteria of the running search; null while browsing.
        /// </summary>
        public CProductSearchFilter activeFilter { get; set; }

        /// <summary>
        /// Replaces the searcher's criteria with those of the common and the active filter.
        /// </summary>
        public void applyFiltersTo(CProductSearch ps)
        {
            ps.clearFilters();

            CProductSearchFilter common = commonFilter;
            if (common != null)
            {
                common.applyTo(ps);
            }

            CProductSearchFilter active = activeFilter;
            if (active != null)
            {
                active.applyTo(ps);
            }
        }
    }
}
