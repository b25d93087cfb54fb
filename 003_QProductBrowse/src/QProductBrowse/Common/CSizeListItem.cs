/*
 * Wraps a CProductSearchItem so it can be put into the size ListBox. The box displays the item
 * through ToString. Only the search item, the process info and the owner are backed by data; the
 * image members and copyFrom throw InvalidOperationException.
 */
using System;
using QProductBrowse.Interfaces;
using ElmeTroSrv;
using System.Drawing;

namespace QProductBrowse.Common {
	internal class CSizeListItem : IProductListItem {
		public CSizeListItem( CProductSearchItem psi) {
			m_psi = psi;
			// Each item gets its own process info object. It holds a reference back to this item
			// and starts from CProcessInfo.empty.
			m_processInfo = new CProductProcessInfo( this, CProcessInfo.empty);
		} //constructor

		public Image productImage {
			get {
				throw new InvalidOperationException("productImage not implemented for CSizeListItem");
			}
		} //productImage

		public Image previewImage {
			get {
				throw new InvalidOperationException("previewImage not implemented for CSizeListItem");
			}
			set {
				throw new InvalidOperationException("previewImage not implemented for CSizeListItem");
			}
		}
		
		public CProductSearchItem productItem {
			get {
				return m_psi;
			}
		}

		public CProductProcessInfo processInfo {
			get { 
				return m_processInfo; 
			}
		}

		public IProductItem owner { get; set; }

		public void copyFrom( IProductItem ctrl) {
			throw new InvalidOperationException("copyFrom not implemented for CSizeListItem");
		}//copyFrom

		/// <summary>
		/// For example, a search item with code "A12" shows "A12", while one with an empty or null
		/// code shows its description.
		/// </summary>
		public override string ToString() {
			if (!String.IsNullOrEmpty( m_psi.code)) {
				return m_psi.code;
			}
			return m_psi.desc;
		} //ToString

		#region Implementation
		private CProductSearchItem m_psi;
		private CProductProcessInfo m_processInfo;
		#endregion Implementation
	} //CSizeListItem
}
