using System.Drawing;
using ElmeTroSrv;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;

namespace QProductBrowse.QProductBrowserForm {

	/// <summary>
	/// An entry of the picture list: a family or size with its preview.
	/// </summary>
	internal class CProductListItem : CProductItem, IProductListItem {

		public CProductListItem( CProductSearchItem psi) :
			base( psi) {
		} //constructor

		public Image productImage {
			get { return previewImage; }
		} //productImage

		public Image previewImage { get; set; }

		public override void copyFrom( IProductItem pi) {
			base.copyFrom( pi);
			var li = pi as IProductListItem;
			if ( li != null) {
				previewImage = li.previewImage;
			}
		} //copyFrom

	} // CProductListItem
}
