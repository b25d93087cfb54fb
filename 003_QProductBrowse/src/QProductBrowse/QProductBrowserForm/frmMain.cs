/*
 * Product browser dialog that implements IBrowserForm for a CFormDirector. It hands the director
 * its controls and wrapper objects, and passes user actions to the director's handle methods: tree
 * and tab selection, quick search, part class checks, market area, language, data source, OK and
 * closing. The product list view follows a CPicProductListVM. An "Items" change or a call to
 * refreshProductList runs syncProductList, which adds rows and subscribes to each item. Later item
 * changes then update that row's preview, the selection and the size tree. Events raised off the
 * UI thread are moved onto it with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using QProductBrowse.Interfaces;
using QProductBrowse.Common;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// The product browser dialog. CFormDirector fills and reads its controls; user actions are
    /// handed to the director's handle methods.
    /// </summary>
    partial class frmMain : Form, IBrowserForm
    {
        public frmMain(CFormDirector director)
        {
            m_director = director;
            InitializeComponent();

            // The wrappers are built after InitializeComponent because they take the
            // designer-created controls, and those fields are null until it has run.
            m_browseControl = new CProductTreeControl(m_tvProducts);
            m_browseControl.itemSelected += onBrowseItemSelected;
            // The view model gets the same director the form forwards its events to.
            m_productList = new CPicProductListVM(director);
            m_productList.PropertyChanged += onProductListChanged;
            m_productInfo = new CProductTabControl(m_productView);
            m_gmModel = new CGeometryViewControl(m_productView.geometryControl);

            // The product panel starts hidden.
            setProductControlsVisibility(false);
        }

        #region IBrowserForm Members

        public Form mainForm
        {
            get { return this; }
        }

        public IBrowseControl browseControl
        {
            get { return m_browseControl; }
        }

        public IProductListControl productListControl
        {
            get { return m_productList; }
        }

        public IPresentationControl productInfoControl
        {
            get { return m_productInfo; }
        }

        public IPresentationControl gmModelControl
        {
            get { return m_gmModel; }
        }

        public CheckedListBox partClassControl
        {
            get { return m_clbPartClasses; }
        }

        public ComboBox MarketAreaControl
        {
            get { return m_cmbMarketArea; }
        }

        public Control productSelectionControl
        {
            get { return m_btnOk; }
        }

        public CheckBox sizeSelectionControl
        {
            get { return m_chkSelectSize; }
        }

        public void setStatusText(string txt)
        {
            m_lblStatus.Text = txt;
        }

        public void setProductControlsVisibility(bool visible)
        {
            m_splitProduct.Visible = visible;
        }

        public void setDataSourceSettings(string folder, bool useCloud)
        {
            // Both radio buttons are set as a pair, so exactly one ends up checked.
            m_rbCloud.Checked = useCloud;
            m_rbLocal.Checked = !useCloud;
            // The folder text is written only for a local source; a cloud setting leaves the box's
            // earlier text in place.
            if (!useCloud)
                m_txtLocalFolder.Text = folder;
        }

        public void setTabControlState(bool enabled)
        {
            m_tabBrowse.Enabled = enabled;
        }

        /// <summary>
        /// Only the names are stored, so onLanguageCommitted hands the director a name, not an id.
        /// Clearing the items also drops the selection, so if no key matches selectedId, no
        /// language is selected.
        /// </summary>
        public void setDescriptionLanguages(Dictionary<int, string> languages, int selectedId)
        {
            m_cmbLanguage.Items.Clear();
            foreach (var kvp in languages)
            {
                // Add returns the new item's index, and the selection uses that index.
                int i = m_cmbLanguage.Items.Add(kvp.Value);
                if (kvp.Key == selectedId)
                    m_cmbLanguage.SelectedIndex = i;
            }
        }

        public void refreshProductList()
        {
            // Rows are synced first, then the whole list view is repainted.
            syncProductList();
            m_lvProducts.Refresh();
        }

        #endregion

        #region event handlers

        void onBrowseItemSelected(object sender, TreeViewEventArgs e)
        {
            // The state is set to Normal before the node is handed over; a node that is not an
            // IProductBrowseItem reaches the director as null.
            m_director.handleBrowseStateChange(BrowseState.Normal);
            m_director.handleBrowseSelected(e.Node as IProductBrowseItem);
        }

        void onQuickSearch(object sender, EventArgs e)
        {
            // Gray text marks the hint that onQuickSearchEnter clears, so it is never searched
            // for; empty or whitespace-only text does nothing.
            if (m_txtQuickSearch.ForeColor == SystemColors.GrayText || m_txtQuickSearch.Text.Trim().Length == 0)
                return;

            m_director.handleBrowseStateChange(BrowseState.Search);
            m_director.handleProductSearch(new CProductSearchFilter(m_txtQuickSearch.Text.Trim()));
        }

        void onQuickSearchKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from reaching the text box after the
                // search has started.
                e.SuppressKeyPress = true;
                onQuickSearch(sender, e);
            }
        }

        void onPartClassCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the change, so the new state of this item is taken from e.
            List<int> partClasses = new List<int>();
            for (int i = 0; i < m_clbPartClasses.Items.Count; ++i)
            {
                bool isChecked = (i == e.Index) ? e.NewValue == CheckState.Checked : m_clbPartClasses.GetItemChecked(i);
                // Each checked item is converted with Convert.ToInt32, so every entry must be a
                // number or a numeric string. Example: items 1, 2 and 3, with 2 checked and the
                // user checking 3, give [2, 3].
                if (isChecked)
                    partClasses.Add(Convert.ToInt32(m_clbPartClasses.Items[i]));
            }
            // The settings need at least one part class.
            if (partClasses.Count == 0)
            {
                // Restoring the current value cancels the change, and the director is not called.
                // Example: only item 2 is checked and the user unchecks it; the list comes out
                // empty, so item 2 stays checked.
                e.NewValue = e.CurrentValue;
                return;
            }
            m_director.handlePartClassChange(partClasses);
        }

        void onMarketAreaCommitted(object sender, EventArgs e)
        {
            m_director.handleMarketAreaChange();
        }

        void onLanguageCommitted(object sender, EventArgs e)
        {
            // SelectedItem is the language name, or null when nothing is selected.
            m_director.handleLanguageChange(m_cmbLanguage.SelectedItem as string);
        }

        void onSourceChanged(object sender, EventArgs e)
        {
            // An unchecked sender is ignored, so a switch between the buttons calls the director
            // only for the newly checked one; true means the cloud button.
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
                m_director.handleSourceChange(rb == m_rbCloud);
        }

        void onBrowseFolder(object sender, EventArgs e)
        {
            try
            {
                // A cancelled folder choice arrives as OperationCanceledException and ends the
                // handler without switching the source.
                m_director.handleLocalFolderBrowse();
            }
            catch (OperationCanceledException)
            {
                return;
            }
            // A chosen folder switches the source to local, since false means not cloud.
            m_director.handleSourceChange(false);
        }

        void onTabChanged(object sender, EventArgs e)
        {
            // The search tab maps to Search, and any other tab to Normal.
            m_director.handleBrowseStateChange(m_tabBrowse.SelectedTab == m_tpSearch ? BrowseState.Search : BrowseState.Normal);
        }

        void onOk(object sender, EventArgs e)
        {
            m_director.handleAccept();
        }

        void onClosing(object sender, FormClosingEventArgs e)
        {
            m_director.handleClosing();
        }

        void onQuickSearchEnter(object sender, EventArgs e)
        {
            // The gray hint text is cleared and the normal colour is restored, so onQuickSearch
            // afterwards treats the box's content as a query.
            if (m_txtQuickSearch.ForeColor == SystemColors.GrayText)
            {
                m_txtQuickSearch.Text = "";
                m_txtQuickSearch.ForeColor = SystemColors.WindowText;
            }
        }

        #endregion

        #region product list

        /// <summary>
        /// Keeps the rows of the list view in step with the view model's items; a new or shorter
        /// item list starts the rows over.
        /// </summary>
        void syncProductList()
        {
            List<CListItemVM> items = m_productList.Items;
            // Lists are compared by reference. Example: a new list object clears and rebuilds all
            // rows. The same list grown from 10 to 15 items adds only rows 10 to 14. The same list
            // shrunk from 10 to 8 items clears the rows and rebuilds 8. A null list just clears
            // them.
            if (items != m_shownItems || items == null || items.Count < m_lvProducts.Items.Count)
            {
                clearProductList();
                m_shownItems = items;
            }
            if (items == null)
                return;

            m_lvProducts.BeginUpdate();
            // Starting at the current row count keeps row i bound to item i, and each new row
            // subscribes to its item's changes.
            for (int i = m_lvProducts.Items.Count; i < items.Count; ++i)
            {
                CListItemVM vm = items[i];
                ListViewItem row = new ListViewItem(new string[] { vm.Code, vm.Description });
                row.Tag = vm;
                vm.PropertyChanged += onListItemChanged;
                m_lvProducts.Items.Add(row);
                // A row gets an image only if its preview file already exists; a later
                // "ProductImage" change adds it.
                showPreview(row);
                // The selection is applied after the row is in the list, so selecting it and
                // scrolling to it act on a real row.
                if (vm.ListItemIsSelected)
                    selectListItem(vm, row);
            }
            m_lvProducts.EndUpdate();
        }

        void clearProductList()
        {
            // Old items are unsubscribed first, so their later changes cannot reach removed rows.
            foreach (ListViewItem row in m_lvProducts.Items)
                ((CListItemVM)row.Tag).PropertyChanged -= onListItemChanged;
            m_lvProducts.Items.Clear();
            foreach (Image img in m_imgPreviews.Images)
                img.Dispose();
            // Clearing the images together with the rows keeps each row's ImageIndex equal to the
            // position where showPreview added its image.
            m_imgPreviews.Images.Clear();
            m_selectedItem = null;
            // The view model's selection is reset and the size tree is hidden, since no row
            // remains selected.
            m_productList.SelectedListItem = null;
            showSizes(null);
        }

        void onProductListChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a replaced or changed item list needs a resync; other properties are ignored
            // here.
            if (e.PropertyName != "Items")
                return;
            if (InvokeRequired)
            {
                // BeginInvoke queues the sync on the UI thread without making the raising thread
                // wait.
                BeginInvoke(new MethodInvoker(syncProductList));
                return;
            }
            syncProductList();
        }

        /// <summary>
        /// Item changes come from the UI thread and from the preview and size worker threads.
        /// </summary>
        void onListItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke needs a live window handle, so changes that arrive before the handle
                // exists or after disposal are dropped.
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new PropertyChangedEventHandler(onListItemChanged), sender, e);
                return;
            }

            CListItemVM vm = sender as CListItemVM;
            ListViewItem row = null;
            // The loop does not stop at the first match, so the last matching row wins; an item
            // with no row is ignored.
            foreach (ListViewItem r in m_lvProducts.Items)
            {
                if (r.Tag == vm)
                    row = r;
            }
            if (row == null)
                return;

            switch (e.PropertyName)
            {
                case "ProductImage":
                    // Each call adds another image to m_imgPreviews and points the row at it.
                    showPreview(row);
                    break;
                case "ListItemIsSelected":
                    // Only a change to selected acts; the earlier item is deselected inside
                    // selectListItem.
                    if (vm.ListItemIsSelected)
                        selectListItem(vm, row);
                    break;
                case "SizeTreeItems":
                case "SizeTreeVisible":
                    // The size tree shows only the selected item, so size changes of other items
                    // are not drawn.
                    if (vm == m_selectedItem)
                        showSizes(vm);
                    break;
            }
        }

        void onProductRowSelected(object sender, EventArgs e)
        {
            // Empty and multiple selections are ignored.
            if (m_lvProducts.SelectedItems.Count != 1)
                return;
            CListItemVM vm = (CListItemVM)m_lvProducts.SelectedItems[0].Tag;
            // Only the flag is set here; the row work in selectListItem runs when the item reports
            // the change through onListItemChanged.
            if (!vm.ListItemIsSelected)
                vm.ListItemIsSelected = true;
        }

        /// <summary>
        /// One item is selected at a time, as in the list the view model was made for.
        /// </summary>
        void selectListItem(CListItemVM vm, ListViewItem row)
        {
            // Clearing the previous item's flag keeps a single selected item; its own change event
            // carries false, so it does not select again.
            if (m_selectedItem != null && m_selectedItem != vm)
                m_selectedItem.ListItemIsSelected = false;
            m_selectedItem = vm;
            m_productList.SelectedListItem = vm;
            // A row the user has already selected is not set a second time.
            if (!row.Selected)
                row.Selected = true;
            row.EnsureVisible();
            showSizes(vm);
        }

        /// <summary>
        /// Until a preview is generated the item names a resource, not a file, and no image is shown.
        /// </summary>
        void showPreview(ListViewItem row)
        {
            string path = ((CListItemVM)row.Tag).ProductImage;
            // With no file the row keeps its current ImageIndex.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return;

            // The image is read from an in-memory copy of the bytes and then copied into a new
            // Bitmap. The file is not kept open, and the Bitmap no longer depends on the stream
            // once it is disposed.
            using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
            {
                m_imgPreviews.Images.Add(new Bitmap(img));
            }
            // The new image is the last one, so its index is Count - 1.
            row.ImageIndex = m_imgPreviews.Images.Count - 1;
        }

        void showSizes(CListItemVM vm)
        {
            m_tvSizes.BeginUpdate();
            m_tvSizes.Nodes.Clear();
            // The tree is shown only for an item whose size tree is visible and has at least one
            // entry; otherwise it is emptied and hidden.
            bool show = vm != null && vm.SizeTreeVisible && vm.SizeTreeItems.Count > 0;
            if (show)
                addSizeNodes(m_tvSizes.Nodes, vm.SizeTreeItems);
            m_tvSizes.EndUpdate();
            m_tvSizes.Visible = show;
        }

        void addSizeNodes(TreeNodeCollection nodes, List<CSizeItemVM> sizes)
        {
            foreach (CSizeItemVM size in sizes)
            {
                TreeNode node = nodes.Add(size.Name);
                node.Tag = size;
                // Children are added before the node is expanded, so an expanded node already has
                // its child nodes.
                addSizeNodes(node.Nodes, size.Items);
                if (size.IsExpanded)
                    node.Expand();
                if (size.IsSelected)
                    m_tvSizes.SelectedNode = node;
            }
        }

        void onSizeSelected(object sender, TreeViewEventArgs e)
        {
            CSizeItemVM size = e.Node.Tag as CSizeItemVM;
            // Nodes without a size tag, and sizes whose model has no product, are not selected.
            if (size != null && size.Model.Product != null)
                size.IsSelected = true;
        }

        #endregion

        #region Members

        CFormDirector m_director;
        CProductTreeControl m_browseControl;
        CPicProductListVM m_productList;
        CProductTabControl m_productInfo;
        CGeometryViewControl m_gmModel;
        /// <summary>
        /// The list object the rows were built from, compared by reference in syncProductList.
        /// </summary>
        List<CListItemVM> m_shownItems;
        /// <summary>
        /// The item whose size tree is shown; its flag is cleared when another item is selected.
        /// </summary>
        CListItemVM m_selectedItem;

        #endregion
    }
}
