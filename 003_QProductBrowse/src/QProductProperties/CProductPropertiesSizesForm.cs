/*
 * Shows a family with its sizes: a size list sits below the product view's tabs, the current
 * product's size is preselected, and the user can switch sizes. Each switch redraws the geometry
 * and the diagram and rebinds the property grid to a wrapper of the chosen size. Callers must use
 * the two-argument init, which runs the base init, fills the list, and marks the form ready only
 * when at least one size exists.
 */
using BrowserControlLib;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;
using System;
using QProductBrowse;
using QProductBrowse.Properties;

namespace QProductProperties
{
    // Form displaying product properties with size selection
    // DEPRECATED! Use code in BrowserControlLib.WPF.
    class CProductPropertiesSizesForm : CProductForm {
		private System.Windows.Forms.SplitContainer m_splitSide;
		private System.Windows.Forms.ListBox m_lstSizes;
		private int m_selectedIndex;
		private CSizeList m_sizeList;
		private CDiagramPicControl m_diagramCtrl;

		public override bool showDiagram {
			get {
				if(!base.showDiagram)
					return false;
				return isDiagramNeeded();
			}
		}

		public bool init(IProductPropertiesItem ppiSize, bool allowSizeSelect) {

			// The base init builds the side split through the initControls override and sets
			// m_initOk; the flag is cleared again so ShowDialog fails if the rest of this setup
			// returns early.
			if(!init(ppiSize)) {
				return false;
			}

			m_initOk = false;

			this.m_sizeList = new CSizeList(m_lstSizes);
			m_selectedIndex = 0;

			// The index defaults to the first size, and a size whose id equals the product's id
			// moves it. For example, sizes A, B, C with product id B give index 1; with duplicate
			// ids, the last match wins.
			foreach(IProductListItem pli in ppiSize.sizes) {
				m_sizeList.addItem(pli);
				if(pli.productItem.id == ppiSize.productItem.id) {
					m_selectedIndex = m_sizeList.itemCount - 1;
				}
			}

			// The select button appears only when selection is allowed and there are at least two
			// sizes to choose from.
			if(allowSizeSelect && m_sizeList.itemCount > 1) {
				m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				m_btnClose.Text = Resources.BtnTxt_Cancel;
				m_btnSelect.Visible = true;
			}

			// With no sizes, the form stays uninitialized; showFamily checks this result before
			// calling ShowDialog.
			if(m_sizeList.itemCount == 0) {
				return false;                         //no sizes INITIAL QUERY INCOMPLETE
			}

			// Selecting before the handler is attached keeps this first selection from running the
			// change handler.
			m_sizeList.selectAt(m_selectedIndex);        // this requires fetched sizes because of stitching

			m_lstSizes.SelectedIndexChanged += new System.EventHandler(this.m_lstSizes_SelectedIndexChanged);

			// showDiagram reads m_productItem, which the base init has already set.
			if(this.showDiagram) {
				m_diagramCtrl = CDiagramPicControlFactory.createDiagramPicControl(
					m_productView.tabControl, ppiSize);
				m_diagramCtrl.infoField.diagramClickable = false;
			}

			// The grid first gets the raw size item; later selections bind a CPropertySizeListItem
			// wrapper instead.
			m_productView.propertyGrid.SelectedObject = ppiSize.sizes[m_selectedIndex]; // should affect diagram

			// The height grows by a fifth, for example 500 to 600, and that size becomes the
			// minimum.
			this.Size = new System.Drawing.Size(this.Size.Width,
				(int)(this.Size.Height * 1.2));
			this.MinimumSize = this.Size;

			m_initOk = true;
			return true;
		}
		public IProductListItem selectedSize {
			get {
				return m_sizeList.selectedItem;
			}
		}

		/// <summary>
		/// Moves the product view's tab control into the top of a new horizontal split and puts the
		/// size list below it, replacing the view's right-panel contents. The split sits at 70% of
		/// that panel's height, for example 280 of 400. The base is not called, so the right pane
		/// stays visible.
		/// </summary>
		protected override void initControls() {
			this.m_splitSide = new System.Windows.Forms.SplitContainer();
			this.m_lstSizes = new System.Windows.Forms.ListBox();
			this.m_splitSide.Panel1.SuspendLayout();
			this.m_splitSide.Panel2.SuspendLayout();
			this.m_splitSide.SuspendLayout();
			// 
			// m_splitSide
			// 
			this.m_splitSide.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_splitSide.Location = new System.Drawing.Point(0, 0);
			this.m_splitSide.Name = "m_splitSide";
			this.m_splitSide.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// m_splitSide.Panel1
			// 
			this.m_splitSide.Panel1.Controls.Add(this.m_productView.tabControl);
			// m_splitSide.Panel2
			// 
			this.m_splitSide.Panel2.Controls.Add(this.m_lstSizes);
			this.m_splitSide.Size = new System.Drawing.Size(m_productView.mainSplit.Panel2.Size.Width,
				m_productView.mainSplit.Panel2.Size.Height);
			this.m_splitSide.SplitterDistance = (int)(m_productView.mainSplit.Panel2.Size.Height * 0.7);
			this.m_splitSide.TabIndex = 0;
			this.m_splitSide.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.m_productView.mainSplit.Panel2.Controls.Clear();
			this.m_productView.mainSplit.Panel2.Controls.Add(this.m_splitSide);
			// 
			// m_lstSizes
			// 
			this.m_lstSizes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lstSizes.FormattingEnabled = true;
			this.m_lstSizes.Location = new System.Drawing.Point(0, 0);
			this.m_lstSizes.Name = "m_lstSizes";
			this.m_lstSizes.TabIndex = 0;
			this.m_splitSide.Panel1.ResumeLayout(false);
			this.m_splitSide.Panel2.ResumeLayout(false);
			this.m_splitSide.ResumeLayout(false);
		}
		protected override void onFormShown(object sender, EventArgs e) {

			base.onFormShown(sender, e);

			// The diagram control exists only when showDiagram was true during init.
			if(m_diagramCtrl != null) {

				if(m_sizeList.itemCount > 0 && m_sizeList.selectedItem != null) {
					m_diagramCtrl.display(m_sizeList.selectedItem);
				}
				else {
					// this happens if we have no sizes. The reason 
					// for this is that asynchronous database connection
					// ais still in progress.
					m_diagramCtrl.display(m_productItem);
				}
			}
		}
		//
		// private
		//
		private bool isDiagramNeeded() {
			bool result = false;

			// For a family with sizes, the first size decides whether a diagram may exist;
			// otherwise the item itself decides.
			if(m_productItem.productItem.isProductFamily() &&
				m_productItem.sizes.Count > 0) {
				result = m_productItem.sizes[0].productItem.mayHasDiagram();
			}
			else {
				result = m_productItem.productItem.mayHasDiagram();
			}
			return result;
		}

        private void m_lstSizes_SelectedIndexChanged(object sender, System.EventArgs e) {
			System.Windows.Forms.ListBox lb = sender as System.Windows.Forms.ListBox;
			// Reselecting the current index does nothing.
			if(lb.SelectedIndex == m_selectedIndex)
				return;

			m_selectedIndex = lb.SelectedIndex;

			IProductListItem pli = lb.SelectedItem as IProductListItem;

			m_geometryViewCtrl.display(pli);

			if(m_diagramCtrl != null) {
				m_diagramCtrl.display(pli);
			}
			// The wrapper fetches the chosen size's own properties for the grid.
			CPropertySizeListItem psli = new CPropertySizeListItem(pli);
			m_productView.propertyGrid.SelectedObject = psli; // should affect diagram
		}
	}
}
