using System.Drawing;

namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// An entry of a product list, with its preview picture.
    /// </summary>
    interface IProductListItem : IProductItem
    {
        Image productImage { get; }

        Image previewImage { get; set; }
    }
}
