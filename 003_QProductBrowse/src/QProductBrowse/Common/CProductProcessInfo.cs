using System.Collections.Generic;
using ElmeTroSrv;
using QProductBrowse.Interfaces;

namespace QProductBrowse.Common
{
    /// <summary>
    /// The processes (cooling, heating, supply air ...) of one product item, as the service
    /// describes them.
    /// </summary>
    public class CProductProcessInfo
    {
        public CProductProcessInfo(IProductItem owner, CProcessInfo processInfo)
        {
            this.owner = owner;
            this.processInfo = processInfo;
        }

        public IProductItem owner { get; private set; }

        public CProcessInfo processInfo { get; private set; }

        /// <summary>
        /// The product's processes; empty when the service gave none.
        /// </summary>
        public List<processId> processIds
        {
            get
            {
                if (processInfo == null)
                {
                    return new List<processId>();
                }

                return new List<processId>(processInfo.processIds);
            }
        }
    }
}
