using ElmeTroSrv;

namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// Creates the list entries and tree nodes for the search items the service returns.
    /// </summary>
    interface IProductItemFactory
    {
        IProductListItem createProductListItem(CProductSearchItem psi);

        IProductBrowseItem createProductBrowseItem(CProductSearchItem psi);
    }
}
