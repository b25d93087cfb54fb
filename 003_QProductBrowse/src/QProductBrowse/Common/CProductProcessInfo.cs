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

        /// <summary>
        /// The given processes, or, when there are none, the product's own processes from the catalog.
        /// </summary>
        public static CProcessInfo processInfoOf(CProductSearchItem psi, CProcessInfo given)
        {
            if (given != null && given.processIds.Length > 0)
            {
                return given;
            }

            CProcessInfo prInfo = CProcessInfo.empty;
            if (psi == null || !CProductSearchManager.instance.productSearcher.getProcessInfoOf(ref psi, ref prInfo) || prInfo == null)
            {
                return CProcessInfo.empty;
            }
            return prInfo;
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

        /// <summary>
        /// The product's facts as a flow product (air terminal devices, flow measuring boxes).
        /// </summary>
        public CFlowProduct flowProduct
        {
            get { return new CFlowProduct(this); }
        }

        /// <summary>
        /// The product's facts as an air handling unit.
        /// </summary>
        public CAhuProduct ahuProduct
        {
            get { return new CAhuProduct(this); }
        }

        /// <summary>
        /// The operating point of a process; null until one is set.
        /// </summary>
        public COperationPoint operationPoint(processId pr)
        {
            COperationPoint op;
            return m_operationPoints.TryGetValue(pr, out op) ? op : null;
        }

        public void setOperationPoint(COperationPoint op)
        {
            m_operationPoints[op.process] = op;
        }

        /// <summary>
        /// Takes over the operating points of the processes that both products have.
        /// </summary>
        public void copyProcessFrom(CProductProcessInfo source)
        {
            foreach (COperationPoint op in source.m_operationPoints.Values)
            {
                if (processIds.Contains(op.process))
                {
                    setOperationPoint(op);
                }
            }
        }

        private bool hasFact(processId pr, bool sound)
        {
            if (processInfo == null || !processIds.Contains(pr))
            {
                return false;
            }
            return sound ? processInfo.hasSoundData(pr) : processInfo.hasAdjustment(pr);
        }

        private Dictionary<processId, COperationPoint> m_operationPoints = new Dictionary<processId, COperationPoint>();

        public class CFlowProduct
        {
            private CProductProcessInfo m_info;

            public CFlowProduct(CProductProcessInfo info)
            {
                m_info = info;
            }

            public bool hasAdjustment(processId pr)
            {
                return m_info.hasFact(pr, false);
            }

            public bool hasSoundData(processId pr)
            {
                return m_info.hasFact(pr, true);
            }
        }

        public class CAhuProduct
        {
            private CProductProcessInfo m_info;

            public CAhuProduct(CProductProcessInfo info)
            {
                m_info = info;
            }

            public bool hasSupplyAirSoundData()
            {
                return m_info.hasFact(processId.processSupplyAir, true);
            }

            public bool hasExtractAirSoundData()
            {
                return m_info.hasFact(processId.processExtractAir, true);
            }
        }
    }
}
