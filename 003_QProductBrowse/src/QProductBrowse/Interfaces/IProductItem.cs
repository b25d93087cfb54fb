using ElmeTroSrv;
using QProductBrowse.Common;

namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// A product, family or tree node of the catalog as the browser and the properties dialogs see it.
    /// </summary>
    public interface IProductItem
    {
        CProductSearchItem productItem { get; }

        IProductItem owner { get; set; }

        CProductProcessInfo processInfo { get; }

        void copyFrom(IProductItem pi);
    }
}
