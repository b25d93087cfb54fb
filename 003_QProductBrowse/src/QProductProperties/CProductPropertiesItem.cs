using System;
using System.Collections.Generic;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;
using ElmeTroSrv;

namespace QProductProperties {
	//
	// Product (a family or one of its sizes) shown by the properties dialogs: its search item,
	// properties, sizes, tool links and processes, all read from the shared searcher. The catalog
	// is read on first use, so an unknown id fails inside the callers' error handling.
	//
	partial class CProductPropertiesItem : CPropertyProduct, IProductPropertiesItem {

		// constructor
		public CProductPropertiesItem(string familyId, string sizeId, CProcessInfo prInfo) {
			m_familyId = familyId;
			m_sizeId = sizeId;
			m_prInfo = prInfo;
		}

		// IProductItem
		public CProductSearchItem productItem {
			get {
				load();
				return m_psi;
			}
		}
		public CProductProcessInfo processInfo {
			get {
				load();
				return m_processInfo;
			}
		}
		public IProductItem owner { get; set; }

		public void copyFrom(IProductItem ctrl) {
			throw new InvalidOperationException("copyFrom not implemented for CProductPropertiesItem");
		}

		//
		// implement IProductPropertiesItem
		//
		public bool hasProperties {
			get {
				load();
				return m_props.Count > 0;
			}
		}
		public bool hasWebLink {
			get {
				bool wl, ds;
				return checkTools(out wl, out ds) && wl;
			}
		}
		public bool hasDesignSoftware {
			get {
				bool wl, ds;
				return checkTools(out wl, out ds) && ds;
			}
		}
		public List<CPropertySizeListItem> sizes {
			get {
				load();
				return m_sizes;
			}
		}
		public bool hasSoundData(processId pr) {
			return processInfo.flowProduct.hasSoundData(pr);
		}

		//
		// Private
		//
		private bool checkTools(out bool webLink, out bool designSw) {
			CProductSearchItem psi = this.productItem;
			webLink = designSw = false;
			return CProductSearchManager.instance.productSearcher.checkAdditionalToolAvailable(
				ref psi, ref webLink, ref designSw);
		}

		// The item is the size when a size id is given, else the family. The sizes are those of
		// the family (the size's owner when only the size id is given).
		private void load() {
			if(m_psi != null) {
				return;
			}
			CProductSearch ps = CProductSearchManager.instance.productSearcher;
			CProductSearchItem family = null;
			CProductSearchItem owner = null;
			if(!string.IsNullOrEmpty(m_familyId)) {
				family = find(ps, m_familyId, out owner);
			}
			CProductSearchItem psi = family;
			if(!string.IsNullOrEmpty(m_sizeId)) {
				psi = find(ps, m_sizeId, out owner);
				if(family == null) {
					family = owner;
				}
			}

			List<CPropertySizeListItem> sizes = new List<CPropertySizeListItem>();
			CProductSearchItem[] subNodes = {};
			if(family != null && family.isProductFamily()) {
				ps.getSubNodesOf(ref family, ref subNodes);
				foreach(CProductSearchItem s in subNodes) {
					sizes.Add(new CPropertySizeListItem(new CSizeListItem(s)));
				}
			}

			CPropertyItem[] props = {};
			if(ps.getProductPropertiesInfo(ref psi, ref props)) {
				this.addProperties(new List<CPropertyItem>(props));
			}

			// Without process info from the host, the product's own processes are read.
			m_sizes = sizes;
			m_processInfo = new CProductProcessInfo(this, CProductProcessInfo.processInfoOf(psi, m_prInfo));
			m_psi = psi;
		}

		private static CProductSearchItem find(CProductSearch ps, string id, out CProductSearchItem owner) {
			CProductSearchItem psi = new CProductSearchItem();
			psi.id = id;
			owner = null;
			CProductSearchItem[] siblings = null;
			if(!ps.getOwnerAndSiblingNodesOf(ref psi, ref owner, ref siblings)) {
				throw new ArgumentException("Product not found: " + id);
			}
			return psi;
		}

		private string m_familyId;
		private string m_sizeId;
		private CProcessInfo m_prInfo;
		private CProductSearchItem m_psi;
		private CProductProcessInfo m_processInfo;
		private List<CPropertySizeListItem> m_sizes;
	}
}
