/*
 * Wraps a catalog search item as an IProductItem with an owner link and process information.
 */
using ElmeTroSrv;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;

namespace QProductBrowse
{
    /// <summary>
    /// A product item of the service, with its owner and process information.
    /// </summary>
    class CProductItem : IProductItem
    {
        public CProductItem()
        {
            // Every constructor chains here, so processInfo is never null; it starts from the
            // empty process info.
            m_processInfo = new CProductProcessInfo(this, CProcessInfo.empty);
        }

        public CProductItem(CProductSearchItem psi) : this()
        {
            productItem = psi;
        }

        /// <summary>
        /// Set only by the constructor, copyFrom or a subclass.
        /// </summary>
        public CProductSearchItem productItem { get; protected set; }

        public IProductItem owner { get; set; }

        public CProductProcessInfo processInfo { get { return m_processInfo; } }

        public virtual void copyFrom(IProductItem pi)
        {
            // Only the item and its owner are copied; this instance keeps its own processInfo.
            productItem = pi.productItem;
            owner = pi.owner;
        }

        private CProductProcessInfo m_processInfo;
    }
}
