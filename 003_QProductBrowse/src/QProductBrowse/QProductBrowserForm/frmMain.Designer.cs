namespace QProductBrowse.QProductBrowserForm
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.components = new System.ComponentModel.Container();
            this.m_pnlSettings = new System.Windows.Forms.Panel();
            this.m_lblPartClasses = new System.Windows.Forms.Label();
            this.m_clbPartClasses = new System.Windows.Forms.CheckedListBox();
            this.m_lblMarketArea = new System.Windows.Forms.Label();
            this.m_cmbMarketArea = new System.Windows.Forms.ComboBox();
            this.m_lblLanguage = new System.Windows.Forms.Label();
            this.m_cmbLanguage = new System.Windows.Forms.ComboBox();
            this.m_grpSource = new System.Windows.Forms.GroupBox();
            this.m_rbCloud = new System.Windows.Forms.RadioButton();
            this.m_rbLocal = new System.Windows.Forms.RadioButton();
            this.m_txtLocalFolder = new System.Windows.Forms.TextBox();
            this.m_btnBrowseFolder = new System.Windows.Forms.Button();
            this.m_splitMain = new System.Windows.Forms.SplitContainer();
            this.m_tabBrowse = new System.Windows.Forms.TabControl();
            this.m_tpBrowse = new System.Windows.Forms.TabPage();
            this.m_tvProducts = new System.Windows.Forms.TreeView();
            this.m_tpSearch = new System.Windows.Forms.TabPage();
            this.m_btnSearch = new System.Windows.Forms.Button();
            this.m_txtQuickSearch = new System.Windows.Forms.TextBox();
            this.m_splitProduct = new System.Windows.Forms.SplitContainer();
            this.m_lvProducts = new System.Windows.Forms.ListView();
            this.m_colCode = new System.Windows.Forms.ColumnHeader();
            this.m_colDescription = new System.Windows.Forms.ColumnHeader();
            this.m_imgPreviews = new System.Windows.Forms.ImageList(this.components);
            this.m_tvSizes = new System.Windows.Forms.TreeView();
            this.m_productView = new BrowserControlLib.CProductView();
            this.m_pnlButtons = new System.Windows.Forms.Panel();
            this.m_chkSelectSize = new System.Windows.Forms.CheckBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_statusStrip = new System.Windows.Forms.StatusStrip();
            this.m_lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_pnlSettings.SuspendLayout();
            this.m_grpSource.SuspendLayout();
            this.m_splitMain.Panel1.SuspendLayout();
            this.m_splitMain.Panel2.SuspendLayout();
            this.m_splitMain.SuspendLayout();
            this.m_tabBrowse.SuspendLayout();
            this.m_tpBrowse.SuspendLayout();
            this.m_tpSearch.SuspendLayout();
            this.m_splitProduct.Panel1.SuspendLayout();
            this.m_splitProduct.Panel2.SuspendLayout();
            this.m_splitProduct.SuspendLayout();
            this.m_pnlButtons.SuspendLayout();
            this.m_statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlSettings
            // 
            this.m_pnlSettings.Controls.Add(this.m_lblPartClasses);
            this.m_pnlSettings.Controls.Add(this.m_clbPartClasses);
            this.m_pnlSettings.Controls.Add(this.m_lblMarketArea);
            this.m_pnlSettings.Controls.Add(this.m_cmbMarketArea);
            this.m_pnlSettings.Controls.Add(this.m_lblLanguage);
            this.m_pnlSettings.Controls.Add(this.m_cmbLanguage);
            this.m_pnlSettings.Controls.Add(this.m_grpSource);
            this.m_pnlSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlSettings.Location = new System.Drawing.Point(0, 0);
            this.m_pnlSettings.Name = "m_pnlSettings";
            this.m_pnlSettings.Size = new System.Drawing.Size(1180, 104);
            this.m_pnlSettings.TabIndex = 0;
            // 
            // m_lblPartClasses
            // 
            this.m_lblPartClasses.AutoSize = true;
            this.m_lblPartClasses.Location = new System.Drawing.Point(8, 6);
            this.m_lblPartClasses.Name = "m_lblPartClasses";
            this.m_lblPartClasses.Text = "Part classes:";
            // 
            // m_clbPartClasses
            // 
            this.m_clbPartClasses.CheckOnClick = true;
            this.m_clbPartClasses.IntegralHeight = false;
            this.m_clbPartClasses.Location = new System.Drawing.Point(8, 24);
            this.m_clbPartClasses.Name = "m_clbPartClasses";
            this.m_clbPartClasses.Size = new System.Drawing.Size(240, 74);
            this.m_clbPartClasses.TabIndex = 1;
            this.m_clbPartClasses.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.onPartClassCheck);
            // 
            // m_lblMarketArea
            // 
            this.m_lblMarketArea.AutoSize = true;
            this.m_lblMarketArea.Location = new System.Drawing.Point(262, 6);
            this.m_lblMarketArea.Name = "m_lblMarketArea";
            this.m_lblMarketArea.Text = "Market area:";
            // 
            // m_cmbMarketArea
            // 
            this.m_cmbMarketArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbMarketArea.Location = new System.Drawing.Point(262, 24);
            this.m_cmbMarketArea.Name = "m_cmbMarketArea";
            this.m_cmbMarketArea.Size = new System.Drawing.Size(180, 24);
            this.m_cmbMarketArea.TabIndex = 2;
            this.m_cmbMarketArea.SelectionChangeCommitted += new System.EventHandler(this.onMarketAreaCommitted);
            // 
            // m_lblLanguage
            // 
            this.m_lblLanguage.AutoSize = true;
            this.m_lblLanguage.Location = new System.Drawing.Point(262, 54);
            this.m_lblLanguage.Name = "m_lblLanguage";
            this.m_lblLanguage.Text = "Language:";
            // 
            // m_cmbLanguage
            // 
            this.m_cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbLanguage.Location = new System.Drawing.Point(262, 72);
            this.m_cmbLanguage.Name = "m_cmbLanguage";
            this.m_cmbLanguage.Size = new System.Drawing.Size(180, 24);
            this.m_cmbLanguage.TabIndex = 3;
            this.m_cmbLanguage.SelectionChangeCommitted += new System.EventHandler(this.onLanguageCommitted);
            // 
            // m_grpSource
            // 
            this.m_grpSource.Controls.Add(this.m_rbCloud);
            this.m_grpSource.Controls.Add(this.m_rbLocal);
            this.m_grpSource.Controls.Add(this.m_txtLocalFolder);
            this.m_grpSource.Controls.Add(this.m_btnBrowseFolder);
            this.m_grpSource.Location = new System.Drawing.Point(458, 2);
            this.m_grpSource.Name = "m_grpSource";
            this.m_grpSource.Size = new System.Drawing.Size(520, 96);
            this.m_grpSource.TabIndex = 4;
            this.m_grpSource.TabStop = false;
            this.m_grpSource.Text = "Data source";
            // 
            // m_rbCloud
            // 
            this.m_rbCloud.AutoSize = true;
            this.m_rbCloud.Location = new System.Drawing.Point(12, 24);
            this.m_rbCloud.Name = "m_rbCloud";
            this.m_rbCloud.TabIndex = 0;
            this.m_rbCloud.Text = global::QProductBrowse.Properties.Resources.Txt_OnlineDb;
            this.m_rbCloud.CheckedChanged += new System.EventHandler(this.onSourceChanged);
            // 
            // m_rbLocal
            // 
            this.m_rbLocal.AutoSize = true;
            this.m_rbLocal.Location = new System.Drawing.Point(12, 58);
            this.m_rbLocal.Name = "m_rbLocal";
            this.m_rbLocal.TabIndex = 1;
            this.m_rbLocal.Text = "Local folder:";
            this.m_rbLocal.CheckedChanged += new System.EventHandler(this.onSourceChanged);
            // 
            // m_txtLocalFolder
            // 
            this.m_txtLocalFolder.Location = new System.Drawing.Point(130, 56);
            this.m_txtLocalFolder.Name = "m_txtLocalFolder";
            this.m_txtLocalFolder.ReadOnly = true;
            this.m_txtLocalFolder.Size = new System.Drawing.Size(340, 23);
            this.m_txtLocalFolder.TabIndex = 2;
            // 
            // m_btnBrowseFolder
            // 
            this.m_btnBrowseFolder.Location = new System.Drawing.Point(476, 55);
            this.m_btnBrowseFolder.Name = "m_btnBrowseFolder";
            this.m_btnBrowseFolder.Size = new System.Drawing.Size(34, 25);
            this.m_btnBrowseFolder.TabIndex = 3;
            this.m_btnBrowseFolder.Text = "...";
            this.m_btnBrowseFolder.UseVisualStyleBackColor = true;
            this.m_btnBrowseFolder.Click += new System.EventHandler(this.onBrowseFolder);
            // 
            // m_splitMain
            // 
            this.m_splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitMain.Location = new System.Drawing.Point(0, 104);
            this.m_splitMain.Name = "m_splitMain";
            this.m_splitMain.Size = new System.Drawing.Size(1180, 550);
            this.m_splitMain.SplitterDistance = 270;
            this.m_splitMain.TabIndex = 1;
            // 
            // m_splitMain.Panel1
            // 
            this.m_splitMain.Panel1.Controls.Add(this.m_tabBrowse);
            // 
            // m_splitMain.Panel2
            // 
            this.m_splitMain.Panel2.Controls.Add(this.m_splitProduct);
            // 
            // m_tabBrowse
            // 
            this.m_tabBrowse.Controls.Add(this.m_tpBrowse);
            this.m_tabBrowse.Controls.Add(this.m_tpSearch);
            this.m_tabBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabBrowse.Name = "m_tabBrowse";
            this.m_tabBrowse.SelectedIndex = 0;
            this.m_tabBrowse.TabIndex = 0;
            this.m_tabBrowse.SelectedIndexChanged += new System.EventHandler(this.onTabChanged);
            // 
            // m_tpBrowse
            // 
            this.m_tpBrowse.Controls.Add(this.m_tvProducts);
            this.m_tpBrowse.Name = "m_tpBrowse";
            this.m_tpBrowse.Text = "Browse";
            this.m_tpBrowse.UseVisualStyleBackColor = true;
            // 
            // m_tvProducts
            // 
            this.m_tvProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tvProducts.HideSelection = false;
            this.m_tvProducts.Name = "m_tvProducts";
            this.m_tvProducts.TabIndex = 0;
            // 
            // m_tpSearch
            // 
            this.m_tpSearch.Controls.Add(this.m_btnSearch);
            this.m_tpSearch.Controls.Add(this.m_txtQuickSearch);
            this.m_tpSearch.Name = "m_tpSearch";
            this.m_tpSearch.Padding = new System.Windows.Forms.Padding(4);
            this.m_tpSearch.Text = "Search";
            this.m_tpSearch.UseVisualStyleBackColor = true;
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.Size = new System.Drawing.Size(200, 28);
            this.m_btnSearch.TabIndex = 1;
            this.m_btnSearch.Text = "Search";
            this.m_btnSearch.UseVisualStyleBackColor = true;
            this.m_btnSearch.Click += new System.EventHandler(this.onQuickSearch);
            // 
            // m_txtQuickSearch
            // 
            this.m_txtQuickSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtQuickSearch.ForeColor = System.Drawing.SystemColors.GrayText;
            this.m_txtQuickSearch.Name = "m_txtQuickSearch";
            this.m_txtQuickSearch.TabIndex = 0;
            this.m_txtQuickSearch.Text = global::QProductBrowse.Properties.Resources.QuickSearchDefaultText;
            this.m_txtQuickSearch.Enter += new System.EventHandler(this.onQuickSearchEnter);
            this.m_txtQuickSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onQuickSearchKeyDown);
            // 
            // m_splitProduct
            // 
            this.m_splitProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitProduct.Name = "m_splitProduct";
            this.m_splitProduct.Size = new System.Drawing.Size(906, 550);
            this.m_splitProduct.SplitterDistance = 380;
            this.m_splitProduct.TabIndex = 0;
            // 
            // m_splitProduct.Panel1
            // 
            this.m_splitProduct.Panel1.Controls.Add(this.m_lvProducts);
            this.m_splitProduct.Panel1.Controls.Add(this.m_tvSizes);
            // 
            // m_splitProduct.Panel2
            // 
            this.m_splitProduct.Panel2.Controls.Add(this.m_productView);
            // 
            // m_lvProducts
            // 
            this.m_lvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colCode,
            this.m_colDescription});
            this.m_lvProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvProducts.FullRowSelect = true;
            this.m_lvProducts.HideSelection = false;
            this.m_lvProducts.MultiSelect = false;
            this.m_lvProducts.Name = "m_lvProducts";
            this.m_lvProducts.SmallImageList = this.m_imgPreviews;
            this.m_lvProducts.TabIndex = 0;
            this.m_lvProducts.UseCompatibleStateImageBehavior = false;
            this.m_lvProducts.View = System.Windows.Forms.View.Details;
            this.m_lvProducts.SelectedIndexChanged += new System.EventHandler(this.onProductRowSelected);
            // 
            // m_colCode
            // 
            this.m_colCode.Text = "Code";
            this.m_colCode.Width = 150;
            // 
            // m_colDescription
            // 
            this.m_colDescription.Text = "Description";
            this.m_colDescription.Width = 220;
            // 
            // m_imgPreviews
            // 
            this.m_imgPreviews.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_imgPreviews.ImageSize = new System.Drawing.Size(48, 48);
            // 
            // m_tvSizes
            // 
            this.m_tvSizes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_tvSizes.HideSelection = false;
            this.m_tvSizes.Name = "m_tvSizes";
            this.m_tvSizes.Size = new System.Drawing.Size(380, 170);
            this.m_tvSizes.TabIndex = 1;
            this.m_tvSizes.Visible = false;
            this.m_tvSizes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.onSizeSelected);
            // 
            // m_productView
            // 
            this.m_productView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_productView.maximizeDelegate = null;
            this.m_productView.Name = "m_productView";
            this.m_productView.TabIndex = 0;
            // 
            // m_pnlButtons
            // 
            this.m_pnlButtons.Controls.Add(this.m_chkSelectSize);
            this.m_pnlButtons.Controls.Add(this.m_btnOk);
            this.m_pnlButtons.Controls.Add(this.m_btnCancel);
            this.m_pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlButtons.Name = "m_pnlButtons";
            this.m_pnlButtons.Size = new System.Drawing.Size(1180, 42);
            this.m_pnlButtons.TabIndex = 2;
            // 
            // m_chkSelectSize
            // 
            this.m_chkSelectSize.AutoSize = true;
            this.m_chkSelectSize.Checked = true;
            this.m_chkSelectSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkSelectSize.Location = new System.Drawing.Point(10, 12);
            this.m_chkSelectSize.Name = "m_chkSelectSize";
            this.m_chkSelectSize.TabIndex = 0;
            this.m_chkSelectSize.Text = "Select size";
            this.m_chkSelectSize.Visible = false;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(976, 8);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(92, 28);
            this.m_btnOk.TabIndex = 1;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.onOk);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(1076, 8);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(92, 28);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = global::QProductBrowse.Properties.Resources.BtnTxt_Cancel;
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_statusStrip
            // 
            this.m_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblStatus});
            this.m_statusStrip.Name = "m_statusStrip";
            this.m_statusStrip.TabIndex = 3;
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.Spring = true;
            this.m_lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(1180, 720);
            this.Controls.Add(this.m_splitMain);
            this.Controls.Add(this.m_pnlButtons);
            this.Controls.Add(this.m_statusStrip);
            this.Controls.Add(this.m_pnlSettings);
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::QProductBrowse.Properties.Resources.DlgTopicMC;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onClosing);
            this.m_pnlSettings.ResumeLayout(false);
            this.m_pnlSettings.PerformLayout();
            this.m_grpSource.ResumeLayout(false);
            this.m_grpSource.PerformLayout();
            this.m_splitMain.Panel1.ResumeLayout(false);
            this.m_splitMain.Panel2.ResumeLayout(false);
            this.m_splitMain.ResumeLayout(false);
            this.m_tabBrowse.ResumeLayout(false);
            this.m_tpBrowse.ResumeLayout(false);
            this.m_tpSearch.ResumeLayout(false);
            this.m_tpSearch.PerformLayout();
            this.m_splitProduct.Panel1.ResumeLayout(false);
            this.m_splitProduct.Panel2.ResumeLayout(false);
            this.m_splitProduct.ResumeLayout(false);
            this.m_pnlButtons.ResumeLayout(false);
            this.m_pnlButtons.PerformLayout();
            this.m_statusStrip.ResumeLayout(false);
            this.m_statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel m_pnlSettings;
        private System.Windows.Forms.Label m_lblPartClasses;
        private System.Windows.Forms.CheckedListBox m_clbPartClasses;
        private System.Windows.Forms.Label m_lblMarketArea;
        private System.Windows.Forms.ComboBox m_cmbMarketArea;
        private System.Windows.Forms.Label m_lblLanguage;
        private System.Windows.Forms.ComboBox m_cmbLanguage;
        private System.Windows.Forms.GroupBox m_grpSource;
        private System.Windows.Forms.RadioButton m_rbCloud;
        private System.Windows.Forms.RadioButton m_rbLocal;
        private System.Windows.Forms.TextBox m_txtLocalFolder;
        private System.Windows.Forms.Button m_btnBrowseFolder;
        private System.Windows.Forms.SplitContainer m_splitMain;
        private System.Windows.Forms.TabControl m_tabBrowse;
        private System.Windows.Forms.TabPage m_tpBrowse;
        private System.Windows.Forms.TreeView m_tvProducts;
        private System.Windows.Forms.TabPage m_tpSearch;
        private System.Windows.Forms.Button m_btnSearch;
        private System.Windows.Forms.TextBox m_txtQuickSearch;
        private System.Windows.Forms.SplitContainer m_splitProduct;
        private System.Windows.Forms.ListView m_lvProducts;
        private System.Windows.Forms.ColumnHeader m_colCode;
        private System.Windows.Forms.ColumnHeader m_colDescription;
        private System.Windows.Forms.ImageList m_imgPreviews;
        private System.Windows.Forms.TreeView m_tvSizes;
        private BrowserControlLib.CProductView m_productView;
        private System.Windows.Forms.Panel m_pnlButtons;
        private System.Windows.Forms.CheckBox m_chkSelectSize;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.StatusStrip m_statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel m_lblStatus;
    }
}
