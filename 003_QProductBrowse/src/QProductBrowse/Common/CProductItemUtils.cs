using System;
using System.Collections;
using ElmeTroSrv;

namespace QProductBrowse.Common
{
    /// <summary>
    /// Orders search items for the lists (by description, then code) and tells facts about a
    /// search item from its id and part class.
    /// </summary>
    internal class CProductItemUtils : IComparer
    {
        public int Compare(object x, object y)
        {
            CProductSearchItem a = x as CProductSearchItem;
            CProductSearchItem b = y as CProductSearchItem;
            if (a == null || b == null)
            {
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            }

            int result = string.Compare(a.desc, b.desc, StringComparison.CurrentCultureIgnoreCase);
            if (result == 0)
            {
                result = string.Compare(a.code, b.code, StringComparison.CurrentCultureIgnoreCase);
            }
            return result;
        }

        /// <summary>
        /// The product's id without the tool tip that the service may append after ';'.
        /// </summary>
        public static string productId(CProductSearchItem psi)
        {
            string id = psi.id ?? "";
            int sep = id.IndexOf(';');
            return sep < 0 ? id : id.Substring(0, sep);
        }

        /// <summary>
        /// Name of the product's preview picture on the download server.
        /// </summary>
        public static string previewFileName(CProductSearchItem psi)
        {
            return productId(psi) + ".png";
        }

        /// <summary>
        /// The process shown first for a product: supply air for air handling units, the air
        /// terminal process for other flow products, none for the rest.
        /// </summary>
        public static processId defaultProcessIdOf(CProductSearchItem psi)
        {
            if (isAHUProductItem(psi))
            {
                return processId.processSupplyAir;
            }
            if (isFlowProductItem(psi))
            {
                return processId.processAirTerminal;
            }
            return 0;
        }

        /// <summary>
        /// Air terminal devices and flow measuring boxes.
        /// </summary>
        public static bool isFlowProductItem(CProductSearchItem psi)
        {
            switch (psi.pcId())
            {
                case partClassId.partATVConical:
                case partClassId.partATVConLouvred:
                case partClassId.partATVRectangular:
                case partClassId.partATVRectLouvred:
                case partClassId.partFMBoxSizeCon:
                case partClassId.partFMBoxSizeRect:
                    return true;
                default:
                    return false;
            }
        }

        public static bool isAHUProductItem(CProductSearchItem psi)
        {
            return psi.pcId() == partClassId.PC_AHU;
        }

        public static bool isPipeComponentProductItem(CProductSearchItem psi)
        {
            return CProductSearch.disciplineOfPartClass(psi.pcId()) == disciplineId.piping;
        }
    }
}
