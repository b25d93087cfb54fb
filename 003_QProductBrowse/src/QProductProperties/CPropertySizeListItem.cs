/*
 * Wraps a size list item so it can also serve as a properties item. The list-item members pass
 * straight through to the wrapped item. The property set is fetched once from the product searcher
 * in the constructor and stored through the inherited addProperties. The web-link and design-tool
 * flags are queried from the searcher again on every read.
 */
using System.Collections.Generic;
using System.Windows;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;
using ElmeTroSrv;
using BrowserControlLib;

namespace QProductProperties {
	//
	// Wrapper for CSizeListItem with selected properties handling
	//
	partial class CPropertySizeListItem : CPropertyProduct, 
		IProductListItem, IProductPropertiesItem {

		// fields
		private IProductListItem m_sListItem;

		// constructor
		public CPropertySizeListItem(IProductListItem sli) {
			m_sListItem = sli;
			fetchProperties();
		}

		// IProductListItem
		public System.Drawing.Image productImage {
			get {
				return m_sListItem.productImage;
			}

		}
		public System.Drawing.Image previewImage {
			get {
				return m_sListItem.previewImage;
			}
			set {
				m_sListItem.previewImage = value;
			}
		}
		public CProductSearchItem productItem {
			get {
				return m_sListItem.productItem;
			}
		}
		public CProductProcessInfo processInfo {
			get {
				return m_sListItem.processInfo;
			}
		}
		public IProductItem owner {
			get {
				return m_sListItem.owner;
			}
			set {
				m_sListItem.owner = value;
			}
		}
		public void copyFrom(IProductItem ctrl) {
			m_sListItem.copyFrom(ctrl);
		}

		public override string ToString() {
			return m_sListItem.ToString();
		}
		//
		// Own
		//
		//
		// implement IProductPropertiesItem
		//
		public bool hasProperties {
			get {
				return m_props.Count > 0;
			}
		}
		public bool hasWebLink {
			get {
				CProductSearchItem psi = this.productItem;
				bool wl, ds;
				wl = ds = false;
				// Reports false when the availability check itself fails, whatever the flags hold.
				if(CProductSearchManager.instance.productSearcher.checkAdditionalToolAvailable(ref psi, ref wl, ref ds)) {
					return wl;
				}
				else {
					return false;
				}
			}
		}
		public bool hasDesignSoftware {
			get {
				CProductSearchItem psi = this.productItem;
				bool wl, ds;
				wl = ds = false;
				if(CProductSearchManager.instance.productSearcher.checkAdditionalToolAvailable(ref psi, ref wl, ref ds)) {
					return ds;
				}
				else {
					return false;
				}
			}
		}

		public List<CPropertySizeListItem> sizes {
			get {
				// A fresh empty list is returned on every read, so a wrapped size has no sizes of
				// its own.
				return new List<CPropertySizeListItem>();
			}
		}

		//
		// Private
		//
		private void fetchProperties() {

			CProductSearchItem psi = this.productItem;
			CPropertyItem[] pProps = {};

			// When the lookup fails, no properties are added here.
			if(CProductSearchManager.instance.productSearcher.getProductPropertiesInfo(
				ref psi, ref pProps)) {
				List<CPropertyItem> ppList = new List<CPropertyItem>(pProps);
				this.addProperties(ppList);
			}
		}

	}
}
