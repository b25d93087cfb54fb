using ElmeTroSrv;
using QProductBrowse.Interfaces;

namespace QProductBrowse.QProductBrowserForm {

	/// <summary>
	/// Makes the browser's own items: list entries for the picture list and nodes for the tree.
	/// </summary>
	internal class CConcreteProductItemFactory : IProductItemFactory {

		public IProductListItem createProductListItem( CProductSearchItem psi) {
			return new CProductListItem( psi);
		} //createProductListItem

		public IProductBrowseItem createProductBrowseItem( CProductSearchItem psi) {
			return new CProductTreeNode( psi);
		} //createProductBrowseItem

	} // CConcreteProductItemFactory
}
