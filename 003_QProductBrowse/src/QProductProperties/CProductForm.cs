/*
 * Provides the base product dialog: a split window with a product view (geometry, tabs and link
 * labels) on the left, and OK/Cancel buttons and a link layout on the right. Callers create a
 * subclass, call init with the item, then ShowDialog. init stores the item, lets the virtual
 * initControls and init build the subclass parts, and hooks Shown so the geometry control is
 * created and filled once the window is visible. ShowDialog refuses to run until init has
 * finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ElmeTroSrv;
using QProductBrowse.Interfaces;
using QProductBrowse.Common;

namespace QProductProperties {
	// Form handling properties for family, size, ahu with
	// sizes collection
    // DEPRECATED! Use code in BrowserControlLib.WPF.
    [Obsolete("DEPRECATED. Use controls in BrowserControlLib.WPF.")]
    class CProductForm : Form {
		public new DialogResult ShowDialog() {
			// ShowDialog is declared new rather than overridden, so this check runs only for the
			// parameterless call through a CProductForm-typed reference; ShowDialog(owner) goes
			// straight to Form.
			if(!m_initOk)
				throw new InvalidOperationException("Initialization not done");

			return base.ShowDialog();
		}
		public bool init(IProductPropertiesItem ppiSize) {
			m_productItem = ppiSize;

			// m_productItem must already be set here, because subclass overrides of initControls
			// and init read it.
			initControls();
			init();

			// The geometry control is built on Shown rather than here, so it is created against a
			// visible window.
			this.Shown += this.onFormShown;

			m_initOk = true;
			return true;
		}

		/// <summary>
		/// Flag used to determine if diagram is to be created. Normal case is 
		/// that diagram is created if available. With this flag user can set that
		/// diagram is never to be shown
		/// </summary>
		public virtual bool showDiagram {
			get {
				return m_showDiagram;
			}
			set {
				m_showDiagram = value;
			}
		}

		protected CProductForm() {
			m_initOk = false;
			m_showDiagram = true;

			InitializeComponent();
			m_productView.mainSplit.Orientation = Orientation.Vertical;
			// Left of the splitter, the view is 30 pixels narrower than the panel is high. For
			// example, a Panel1 height of 400 gives a distance of 370.
			m_productView.mainSplit.SplitterDistance = m_splitMain.Panel1.Size.Height-30;
        }

		/// <summary>
		/// Wraps the product view's geometry control and displays the current item in it;
		/// subclasses call this first and then add their diagram display.
		/// </summary>
		protected virtual void onFormShown(object sender, EventArgs e) {
			m_geometryViewCtrl = new CGeometryViewControl(
				m_productView.geometryControl);
			m_geometryViewCtrl.display(m_productItem);
		}

		//
		// Own
		//
		protected virtual void onWebLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Copied to a local because the searcher takes the item by ref.
			CProductSearchItem psi = m_productItem.productItem;
			CProductSearchManager.instance.productSearcher.startWebBrowser(ref psi);
		}
		protected virtual void onDesignToolLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			CProductSearchItem psi = m_productItem.productItem;
			CProductSearchManager.instance.productSearcher.startDesignSoftware(ref psi);
		}

		//
		// Leave left frame (geometry control/diagram control) fill whole
		// window
		//
		protected void hideRightPane() {
			// Narrows the form to the left panel plus half the splitter; for example, a distance
			// of 400 and a splitter width of 4 give a width of 402. Panel2 is then collapsed so
			// the left pane fills the window.
			this.Size = new Size(m_splitMain.SplitterDistance + m_splitMain.SplitterWidth / 2, this.Size.Height);
			this.m_splitMain.Panel2Collapsed = true;
		}
		/// <summary>
		/// Each link label is added to the flow layout only when the item reports that tool, so a
		/// missing link takes no space.
		/// </summary>
		protected virtual void init() {
			// link labels only layouted if needed/used
			if(m_productItem.hasWebLink) {
				m_linkLayout.Controls.Add(m_lblManuLink);
				m_lblManuLink.Visible = true;
			}
			if(m_productItem.hasDesignSoftware) {
				m_linkLayout.Controls.Add(m_lblManuTool);
				m_lblManuTool.Visible = true;
			}
		}

		/// <summary>
		/// The base version shows only the left pane; subclass overrides replace it without calling
		/// it, so they keep the right pane unless they hide it themselves.
		/// </summary>
		protected virtual void initControls() {
			hideRightPane();
		}

		/// <summary>
		/// Created in onFormShown, so it is null until the form has first been shown.
		/// </summary>
		protected CGeometryViewControl m_geometryViewCtrl;
		/// <summary>
		/// Set true only at the end of init; ShowDialog throws while it is false.
		/// </summary>
		protected bool m_initOk;
		protected IProductPropertiesItem m_productItem;
		private bool m_showDiagram;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CProductForm));
			this.m_splitMain = new System.Windows.Forms.SplitContainer();
			this.m_lblManuLink = new System.Windows.Forms.LinkLabel();
			this.m_lblManuTool = new System.Windows.Forms.LinkLabel();
			this.m_productView = new BrowserControlLib.CProductView();
			this.m_linkLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.m_btnSelect = new System.Windows.Forms.Button();
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_splitMain.Panel1.SuspendLayout();
			this.m_splitMain.Panel2.SuspendLayout();
			this.m_splitMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_splitMain
			// 
			resources.ApplyResources(this.m_splitMain, "m_splitMain");
			this.m_splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.m_splitMain.Name = "m_splitMain";
			// 
			// m_splitMain.Panel1
			// 
			this.m_splitMain.Panel1.Controls.Add(this.m_lblManuLink);
			this.m_splitMain.Panel1.Controls.Add(this.m_lblManuTool);
			this.m_splitMain.Panel1.Controls.Add(this.m_productView);
			// 
			// m_splitMain.Panel2
			// 
			this.m_splitMain.Panel2.Controls.Add(this.m_linkLayout);
			this.m_splitMain.Panel2.Controls.Add(this.m_btnSelect);
			this.m_splitMain.Panel2.Controls.Add(this.m_btnClose);
			// 
			// m_lblManuLink
			// 
			resources.ApplyResources(this.m_lblManuLink, "m_lblManuLink");
			this.m_lblManuLink.Name = "m_lblManuLink";
			this.m_lblManuLink.TabStop = true;
			this.m_lblManuLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onWebLinkClicked);
			// 
			// m_lblManuTool
			// 
			resources.ApplyResources(this.m_lblManuTool, "m_lblManuTool");
			this.m_lblManuTool.Name = "m_lblManuTool";
			this.m_lblManuTool.TabStop = true;
			this.m_lblManuTool.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onDesignToolLinkClicked);
			// 
			// m_productView
			// 
			resources.ApplyResources(this.m_productView, "m_productView");
			this.m_productView.maximizeDelegate = null;
			this.m_productView.Name = "m_productView";
			// 
			// m_linkLayout
			// 
			resources.ApplyResources(this.m_linkLayout, "m_linkLayout");
			this.m_linkLayout.Name = "m_linkLayout";
			// 
			// m_btnSelect
			// 
			resources.ApplyResources(this.m_btnSelect, "m_btnSelect");
			this.m_btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnSelect.Name = "m_btnSelect";
			this.m_btnSelect.UseVisualStyleBackColor = true;
			// 
			// m_btnClose
			// 
			resources.ApplyResources(this.m_btnClose, "m_btnClose");
			this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.UseVisualStyleBackColor = true;
			// 
			// CProductForm
			// 
			this.AcceptButton = this.m_btnSelect;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnClose;
			this.Controls.Add(this.m_splitMain);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CProductForm";
			this.ShowInTaskbar = false;
			this.m_splitMain.Panel1.ResumeLayout(false);
			this.m_splitMain.Panel1.PerformLayout();
			this.m_splitMain.Panel2.ResumeLayout(false);
			this.m_splitMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.LinkLabel m_lblManuLink;
		protected System.Windows.Forms.SplitContainer m_splitMain;
		protected System.Windows.Forms.Button m_btnClose;
		protected System.Windows.Forms.Button m_btnSelect;
		protected BrowserControlLib.CProductView m_productView;
		private System.Windows.Forms.LinkLabel m_lblManuTool;
		private System.Windows.Forms.FlowLayoutPanel m_linkLayout;
	}
}
