using ElmeTroSrv;
using QProductBrowse.Interfaces;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Receives the search items that a worker thread fetched.
    /// </summary>
    public delegate void psItemsHandler(CProductSearchItem[] items);

    /// <summary>
    /// Tells that the user chose another product in a list or size tree.
    /// </summary>
    public delegate void DHandleProductChange(IProductItem pi);
}
