/*
 * Drives the product browser dialog. showDialog switches the UI culture, subscribes to the shared
 * thread manager's message events and shows a frmMain built around this object, which then calls
 * back through the IBrowserDialog handlers as the user browses, searches and accepts. Long fetches
 * run on worker threads through the thread manager, whose callbacks (addToTree, addToProductList)
 * pass results to the form thread in chunks through Invoke. startUpInit runs once the form is
 * shown and fills the language, part class and market area controls while m_selfChange is set, so
 * that the change handlers ignore those updates made in code. Some state is static and outlives
 * one dialog: the last selection per part class, the last data source choice and the last
 * language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using QProductBrowse.Interfaces;
using QProductBrowse.Common;
using ElmeTroSrv;
using System.IO;
using System.Threading;
using System.Globalization;
using ZalroRex.Lib;
using QProductBrowse.QProductBrowserForm.QProductBrowseThreading;

namespace QProductBrowse.QProductBrowserForm
{
    class CFormDirector : IBrowserDialog
    {
        public CFormDirector()
        {
            m_initialSelItem = null;
        }

        public CBrowseSettings settings
        {
            get { return m_settings; }
        }

        /// <summary>
        /// Returns true only when the form closed with OK and handleAccept stored a non-empty
        /// product id. Any exception escaping ShowDialog disposes the thread manager, is logged and
        /// shown in a message box, and yields false. On every path the finally block removes the
        /// ThreadException handler and puts back the caller's UI culture.
        /// </summary>
        public bool showDialog(CBrowseSettings settings)
        {
            m_settings = settings;
            m_browseState = BrowseState.Normal;
            
            // The dictionary is static, so it is created only on the first call and keeps the last
            // selected item per part class for later dialogs.
            if (m_lastSelection == null)
            {
                m_lastSelection = new Dictionary<partClassId, CProductSearchItem>();
            }

            // The caller's culture is saved for the finally block. cultureInfo is built from the
            // settings' language id, so m_settings has to be assigned before this line.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;

            // Replaces the default handling of exceptions on the UI thread while the dialog is
            // open.
            Application.ThreadException += new ThreadExceptionEventHandler(onThreadException);
            m_threadManager = QProductBrowseThreading.CThreadManager.instance;
            m_threadManager.cultureInfo = cultureInfo;
            m_threadManager.errorMessage += new stringHandler(showError);
            // Error and notice messages both go to showError, which, like showStatus, only writes
            // the status bar text.
            m_threadManager.noticeMessage += new stringHandler(showError);
            m_threadManager.statusMessage += new stringHandler(showStatus);
            m_threadManager.unhandledException += new QProductBrowseThreading.threadExceptionHandler(receiveOtherThreadException);
            
            frmMain browseForm = new frmMain(this);
            
            m_frmBrowser = browseForm;
            // startUpInit runs from Shown, so the form's controls exist before they are filled and
            // the first tree fetch starts.
            browseForm.Shown += onFormShown;

            m_selfChange = false;

            DialogResult ret;
            try
            {
                ret = browseForm.ShowDialog();
            }
            catch(Exception ex)
            {
                QProductBrowseThreading.CThreadManager.instance.Dispose();
                CCommonUtils.logException(ex);

                MessageBox.Show(Properties.Resources.Msg_UnexpectedError, 
                                Properties.Resources.DlgTopicMC,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                // Removing a freshly created delegate works because delegates compare equal when
                // their target and method match.
                Application.ThreadException -= new ThreadExceptionEventHandler(onThreadException);
                Thread.CurrentThread.CurrentUICulture = currentCulture;
            }

            
            if (ret == DialogResult.OK)
            {
                return !string.IsNullOrEmpty(selectedProductId);
            }
            return false;
        }

        #region IBrowserDialog Members

        public event MethodInvoker settingsUpdated;

        /// <summary>
        /// Saves the current item to the search engine's selection buffer, as a family or as a
        /// size; with no current item nothing happens. A size is widened to its family node when
        /// sizes can't be chosen, or when family and size selection are both allowed but the size
        /// checkbox is unchecked. Example: sizeSelectionAllowed is false and the current item is a
        /// size, so buildFamilyNodeOf yields its family, which goes through
        /// saveFamilyToSelectionBuffer, and its id becomes selectedProductId.
        /// </summary>
        public void handleAccept()
        {
            if (m_currentItem == null)
                return;

            bool ret = false;

            CProductSearchItem psiSave = null;
            bool fetchChildrenForSave = false;
            if (m_settings.sizeSelectionAllowed == false)
            {
                fetchChildrenForSave = true; // size selection is not allowed, so we need to fetch all children of selection
            }
            else if (m_settings.familySelectionAllowed && m_settings.sizeSelectionAllowed && m_frmBrowser.sizeSelectionControl.Checked == false)
            {
                fetchChildrenForSave = true; // family selection is allowed, size selection is allowed, but user opted out from selecting size, so we need to fetch all children of selection
            }
            
            if (m_currentItem.productItem.isProductSize() && fetchChildrenForSave)
            {
                CProductSearchItem subRoot = m_currentItem.productItem;
                CProductSearchManager.instance.productSearcher.buildFamilyNodeOf(ref subRoot, out psiSave);
                if (psiSave != null)
                {
                    ret = CProductSearchManager.instance.productSearcher.saveFamilyToSelectionBuffer(ref psiSave);
                }
            }
            else
            {
                psiSave = m_currentItem.productItem;

                if (psiSave != null)
                {
                    // Families and subfamilies go to the family buffer. Every other item is saved
                    // as a size, including a size that didn't need widening.
                    if (m_currentItem.productItem.isProductFamily() || m_currentItem.productItem.isProductSubFamily())
                    {
                        ret = CProductSearchManager.instance.productSearcher.saveFamilyToSelectionBuffer(ref psiSave);
                    }
                    // Any other item is saved as a size.
                    else
					ret = CProductSearchManager.instance.productSearcher.saveSizeToSelectionBuffer(ref psiSave);
                }
            }
            if (psiSave != null)
            {
                // The product id and telemetry follow only a successful save; a failed save is
                // shown and leaves the dialog without a selection.
                if (ret)
                {
                    selectedProductId = psiSave.id;
                    sendTelemetry(psiSave);
                }
                else
                {
                    string err = "";
                    CProductSearchManager.instance.productSearcher.getLastError(ref err);
                    MessageBox.Show(err, Properties.Resources.DlgTopicMC, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The item remembered for this part class is the list's selected item, not
                // psiSave, so a reopened dialog reselects the row the user picked even when a
                // family was built from a size. It is recorded whether or not the save succeeded.
                m_lastSelection[psiSave.pcId()] = m_frmBrowser.productListControl.selectedItem.productItem;
            }
        }

        public void handleClosing()
        {
            QProductBrowseThreading.CThreadManager.instance.Dispose();
        }

        /// <summary>
        /// Only leaf nodes of the browse tree load products. The info, model and list controls are
        /// cleared first, then the worker fetches the node's items and hands them to
        /// addToProductList.
        /// </summary>
        public void handleBrowseSelected(IProductBrowseItem pi)
        {
            if (pi.subNodeCount() > 0)
                return; // not a leaf

            // reset all product info controls
            m_frmBrowser.productInfoControl.reset();
            
            m_frmBrowser.gmModelControl.reset();
            m_frmBrowser.setStatusText(Properties.Resources.Status_Fetching_Products);
            m_frmBrowser.productListControl.initializeList();
            m_frmBrowser.setProductControlsVisibility(true);
            m_threadManager.fetchListItems(pi.productItem, new psItemsHandler(addToProductList));
        }

        public void handleBrowseStateChange(BrowseState state)
        {
            m_browseState = state;
        }

        public void handleGeomTypeChange()
        {
            if (m_currentItem != null)
            {
                m_frmBrowser.gmModelControl.display(m_currentItem);
            }
        }

        /// <summary>
        /// Throws OperationCanceledException when the user cancels the folder dialog;
        /// handleSourceChange catches it and falls back to cloud data.
        /// </summary>
        public void handleLocalFolderBrowse()
        {
            m_openfolder.Description = Properties.Resources.DlgTopic_Browse_LocalDB;
            m_openfolder.ShowNewFolderButton = false;
            if (m_openfolder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_settings.localFolder = m_openfolder.SelectedPath;
            }
            else
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// m_currentItem is cleared before the search so that a later handleProductSelected for the
        /// same id is not dropped as a repeat. Results arrive on a worker thread through
        /// addToProductList.
        /// </summary>
        public void handleProductSearch(CProductSearchFilter psf)
        {
            m_frmBrowser.productListControl.reset();
            m_frmBrowser.productInfoControl.reset();

            m_frmBrowser.gmModelControl.reset();
            m_currentItem = null;

            m_frmBrowser.setProductControlsVisibility(true);
            m_frmBrowser.setStatusText(Properties.Resources.Status_Searching);
            
            // call thread to do search
            m_threadManager.fetchSearchResults(psf, new psItemsHandler(addToProductList));
        }

        /// <summary>
        /// Ignores items without a search item and a reselection of the item already current. The
        /// item is copied to m_currentItemSafe, which the parameterless overload reads, and that
        /// overload always runs on the form thread, through Invoke when called from another thread.
        /// </summary>
        public void handleProductSelected(IProductItem pi)
        {
            CProductSearchItem psi = pi.productItem;
            if (psi == null ||
                (m_currentItem != null && m_currentItem.productItem.id == psi.id))
                return;
            
            // call thread here and get properties to display
            m_currentItemSafe = m_currentItem = pi;

            if (m_frmBrowser.mainForm.InvokeRequired)
            {
                m_frmBrowser.mainForm.Invoke(new MethodInvoker(handleProductSelected));
            }
            else
            {
                handleProductSelected();
            }
        }

        /// <summary>
        /// The event is ignored while controls are being set in code, so the settings aren't
        /// rewritten and no extra tree fetch starts. Otherwise the settings list is replaced,
        /// subscribers are notified and the tree is reloaded.
        /// </summary>
        public void handlePartClassChange(List<int> partClasses)
        {
            if (m_selfChange)  // exit if we are just updating the controls
                return;

            m_settings.partClassIds.Clear();
            m_settings.partClassIds.AddRange(partClasses);
            settingsUpdated();

            initTree();
        }

        /// <summary>
        /// This handler has no m_selfChange check of its own. If it runs while controls are set in
        /// code, the settings are still updated and settingsUpdated is raised, and only initTree
        /// skips the reload.
        /// </summary>
        public void handleMarketAreaChange()
        {
            string newMarketAreaCode = m_settings.marketAreaCodeByName(m_frmBrowser.MarketAreaControl.SelectedItem as string);
            m_settings.marketArea = newMarketAreaCode;
            settingsUpdated();

            initTree();
        }

        /// <summary>
        /// Finds the language id by its display name in m_lngs; a name that isn't there changes
        /// nothing. The id is also kept in the static m_lastLng, so the next dialog opens with it.
        /// The list's current product goes into m_initialSelItem, so the reloaded tree and list can
        /// reselect it.
        /// </summary>
        public void handleLanguageChange(string selectedLng)
        {
            foreach (var kvp in m_lngs)
            {
                if(kvp.Value == selectedLng)
                {
                    m_lastLng = m_settings.languageId = (short)kvp.Key;
                    settingsUpdated();

                    if (m_frmBrowser.productListControl.selectedItem != null)
                    {
                        m_initialSelItem = m_frmBrowser.productListControl.selectedItem.productItem;
                    }

                    initTree();
                    break;
                }
            }
        }

        /// <summary>
        /// Switching to local data when the local folder doesn't exist first asks for one, and
        /// cancelling falls back to cloud. The form's source controls are then set with
        /// m_selfChange on, so the change event they raise returns at once. Local data first runs a
        /// content index update with the tabs and market area disabled, and contentUpdateEnd
        /// enables them again and loads the tree. Cloud data loads the tree at once.
        /// </summary>
        public void handleSourceChange(bool useCloud)
        {
            if (m_selfChange)  // exit if we are just updating the controls
                return;

            bool prevSelfChange = m_selfChange;
            try
            {
                if (!useCloud && !Directory.Exists(m_settings.localFolder))
                {
                    handleLocalFolderBrowse();
                }
            }
            catch (System.OperationCanceledException)
            {
                useCloud = true;
            }

            m_selfChange = true;
            m_frmBrowser.setDataSourceSettings(useCloud ? m_settings.webFolder : m_settings.localFolder, useCloud);
            m_selfChange = prevSelfChange;

            m_settings.useCloud = m_lastCloudState = useCloud;
            settingsUpdated();

            if (!useCloud)
            {
                m_frmBrowser.setTabControlState(false);
                m_frmBrowser.MarketAreaControl.Enabled = false;
                QProductBrowseThreading.CThreadManager.instance.contentIndexUpdate(new EventHandler(contentUpdateEnd));
            }
            else
            {
                initTree();
            }
        }

        #endregion

        /// <summary>
        /// Set only by handleAccept after a successful save; showDialog reports success only when
        /// it is non-empty.
        /// </summary>
        string selectedProductId { get; set; }
        bool familySelected { get; set; }

        #region protected methods
        /// <summary>
        /// Builds a new CultureInfo from the language code of the current settings' language id
        /// each time it is read.
        /// </summary>
        protected CultureInfo cultureInfo
        {
            get
            {
                string lngCode = CCommonUtils.getLanguageCode(m_settings.languageId);
                return new CultureInfo(lngCode);
            }
        }

        /// <summary>
        /// Runs on the form thread. It disables the select control and hides the size checkbox,
        /// then shows the item when it is a family, subfamily or size. Families and subfamilies can
        /// be selected only when family selection is allowed. A size can always be selected, and
        /// its size checkbox appears only when family and size selection are both allowed. Other
        /// item kinds leave selection disabled and nothing displayed.
        /// </summary>
        protected void handleProductSelected()
        {
            CProductSearchItem psi = m_currentItemSafe.productItem;

            m_frmBrowser.productSelectionControl.Enabled = false;
            m_frmBrowser.sizeSelectionControl.Visible = false;
            if (psi.isProductFamily() || psi.isProductSubFamily() || psi.isProductSize())
            {
                showProduct(m_currentItemSafe);
                if (psi.isProductFamily() || psi.isProductSubFamily())
                {
                    // enable selection
                    m_frmBrowser.productSelectionControl.Enabled = m_settings.familySelectionAllowed;
                    return;
                }
                if (psi.isProductSize())
                {
                    // enable selection
                    m_frmBrowser.productSelectionControl.Enabled = true;
                    m_frmBrowser.sizeSelectionControl.Visible = m_settings.familySelectionAllowed && m_settings.sizeSelectionAllowed;
                }
            }
        }

        /// <summary>
        /// Wraps the UI thread exception, keeping it as the inner exception, and throws it from the
        /// handler.
        /// </summary>
        protected void onThreadException(object sender, ThreadExceptionEventArgs e)
        {
            throw new Exception("Default unhandled exception handling override", e.Exception);
        }

        /// <summary>
        /// Skipped while controls are set in code; otherwise the worker fetches the root nodes and
        /// passes them to addToTree.
        /// </summary>
        protected void initTree()
        {
            if (m_selfChange)  // exit if we are just updating the controls
                return;

            m_threadManager.fetchTreeItems(new psItemsHandler(addToTree));
        }

        /// <summary>
        /// Fills the language, part class and market area controls with m_selfChange set, so their
        /// change handlers return early. The language shown is m_lastLng when an earlier dialog
        /// chose one, else the settings' id. The first part class in the settings is selected and
        /// scrolled to the top, so the settings need at least one. Last, the data source is
        /// applied, from the settings on the first run and from the last choice after that, and
        /// this loads the tree.
        /// </summary>
        protected void startUpInit()
        {
            m_selfChange = true;
            m_listItems = new List<IProductListItem>();
            m_lngs = new Dictionary<int, string>();
            
            // initialize language selection
            short[] lngIds = new short[] { };
            QpdSrv.getAvailableUILanguageIds(out lngIds);
            for (int i = 0; i < lngIds.Length; ++i)
            {
                string lngName = "";
                QpdSrv.getUILanguageName(lngIds[i], out lngName);
                // Languages with no name are left out of the selection.
                if (!string.IsNullOrEmpty(lngName))
                    m_lngs.Add(lngIds[i], lngName);
            }
            m_frmBrowser.setDescriptionLanguages(m_lngs, m_lastLng != -1 ? m_lastLng : m_settings.languageId);

            // initialize part class selection
            foreach(partClassId pcId in Enum.GetValues(typeof(partClassId)))
            {
                bool isChecked = false;
                if (m_settings.partClassIds.Contains((int)pcId))
                    isChecked = true;

                m_frmBrowser.partClassControl.Items.Add(pcId, isChecked);
            }
            m_frmBrowser.partClassControl.SelectedItem = (partClassId)m_settings.partClassIds[0];
            m_frmBrowser.partClassControl.TopIndex = m_frmBrowser.partClassControl.SelectedIndex;

            m_frmBrowser.MarketAreaControl.DataSource = m_settings.marketAreaNames;
            m_frmBrowser.MarketAreaControl.SelectedItem = m_settings.marketAreaNameByCode(m_settings.marketArea);
            
            m_selfChange = false;

            m_initialSelItem = null;
            // TryGetValue leaves m_initialSelItem null when nothing was remembered for this part
            // class.
            m_lastSelection.TryGetValue((partClassId)m_settings.partClassIds[0], out m_initialSelItem);

            if (m_firstRun)
            {
                handleSourceChange(m_settings.useCloud);
            }
            else
            {
                handleSourceChange(m_lastCloudState);
            }
            m_firstRun = false;
        }

        protected void showProduct(IProductItem pi)
        {
            m_frmBrowser.gmModelControl.display(pi);
            m_frmBrowser.productInfoControl.display(pi);
        }

        /// <summary>
        /// Runs on the form thread through Invoke from addToProductList and adds the current
        /// portion held in m_listItems. DoEvents lets the form repaint between portions.
        /// </summary>
        protected void updateProductLists()
        {
            foreach (var item in m_listItems)
            {
                m_frmBrowser.productListControl.addItem(item);
            }
            m_frmBrowser.refreshProductList();
            Application.DoEvents();
        }

        /// <summary>
        /// Worker thread callback for list results; on the form thread it does nothing. Items reach
        /// the form in portions of 100, and only families and sizes are kept. Example: 250 items
        /// give portions of 100, 100 and 50, the last one shrunk because fewer than 100 remain.
        /// Each Invoke blocks until the form has added its portion, so m_listItems can be reused,
        /// and a 10 ms sleep follows. Then previews are generated on the worker thread, the status
        /// is cleared and any remembered item is selected.
        /// </summary>
        protected void addToProductList(CProductSearchItem[] subItems)
        {
            if (m_frmBrowser.mainForm.InvokeRequired)
            {
                m_frmBrowser.mainForm.Invoke(new MethodInvoker(m_frmBrowser.productListControl.reset));
                // Cleared from the worker thread so that the next selection is not taken for a
                // repeat of a row that is gone.
                m_currentItem = null;

                int offset = 0, portion = 100;
                while (offset < subItems.Length)
                {
                    if ((subItems.Length - offset) < portion)
                    {
                        portion = subItems.Length - offset;
                    }
                    CProductSearchItem[] tempBuff = new CProductSearchItem[portion];
                    Array.Copy(subItems, offset, tempBuff, 0, portion);

                    m_listItems.Clear();
                    for (int i = 0; i < tempBuff.Length; ++i)
                    {
                        if (tempBuff[i] != null && (tempBuff[i].isProductFamily() || tempBuff[i].isProductSize()))
                        {
                            IProductListItem pli = CQproductBrowser.prItemFactory.createProductListItem(tempBuff[i]);
                            m_listItems.Add(pli);
                        }
                    }
                    m_frmBrowser.mainForm.Invoke(new MethodInvoker(updateProductLists));
                    Thread.Sleep(10);

                    offset += portion;
                }
                m_frmBrowser.mainForm.Invoke(new stringHandler(m_frmBrowser.setStatusText), Properties.Resources.Status_Generating_previews);
                m_frmBrowser.productListControl.generatePreviews();
                m_frmBrowser.mainForm.Invoke(new stringHandler(m_frmBrowser.setStatusText), Properties.Resources.Status_Empty);
                if (m_initialSelItem != null)
                {
                    m_frmBrowser.mainForm.Invoke(new MethodInvoker(setInitialListSelection));
                }
            }
        }

        /// <summary>
        /// First called on a worker thread with all root nodes. It resets the form's panes, then
        /// calls itself on the form thread with portions of two nodes; for example, 5 nodes give
        /// portions of 2, 2 and 1. Afterwards a remembered item is brought into view, or else the
        /// tree is sorted, and a last call with an empty array ends the load.
        /// </summary>
        protected void addToTree(CProductSearchItem[] nodes)
        {
            if (m_frmBrowser.mainForm.InvokeRequired)
            {
                m_frmBrowser.mainForm.Invoke(new MethodInvoker(m_frmBrowser.browseControl.reset));
                m_frmBrowser.mainForm.Invoke(new MethodInvoker(m_frmBrowser.productListControl.reset));
                m_frmBrowser.mainForm.Invoke(new MethodInvoker(m_frmBrowser.productInfoControl.reset));
                m_frmBrowser.mainForm.Invoke(new MethodInvoker(m_frmBrowser.gmModelControl.reset));

                int offset = 0, portion = 2;
                while (offset < nodes.Length)
                {
                    if ((nodes.Length - offset) < portion)
                    {
                        portion = nodes.Length - offset;
                    }
                    CProductSearchItem[] tempBuff = new CProductSearchItem[portion];
                    Array.Copy(nodes, offset, tempBuff, 0, portion);

                    m_frmBrowser.mainForm.Invoke(new psItemsHandler(addToTree), new object[] { tempBuff });
                    offset += portion;
                }

                if (m_initialSelItem != null)
                {
                    m_frmBrowser.mainForm.Invoke(new MethodInvoker(setInitialBrowseSelection));
                }
                else
                {
                    m_frmBrowser.mainForm.Invoke(new MethodInvoker(m_frmBrowser.browseControl.sort));
                }
                // call add with 0 to notify end

                m_frmBrowser.mainForm.Invoke(new psItemsHandler(addToTree), new object[] { new CProductSearchItem[]{} });
            }
            else
            {
                // The empty array is the end marker: while portions arrive the tree stays
                // disabled, and only the final empty call enables it. Null entries are skipped,
                // and the nodes are added as drafts.
                m_frmBrowser.browseControl.enabled = nodes.Length == 0;
                foreach (var psi in nodes)
                {
                    if (psi == null)
                        continue;
                    CProductTreeNode addNode = new CProductTreeNode(psi);
                    addNode.draft = true;
                    m_frmBrowser.browseControl.addNode(addNode);
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the form thread it calls itself there with Invoke and
        /// waits.
        /// </summary>
        protected void showStatus(string msgStr)
        {
            if (m_frmBrowser.mainForm.InvokeRequired)
            {
                m_frmBrowser.mainForm.Invoke(new stringHandler(showStatus), msgStr);
                return;
            }
            m_frmBrowser.setStatusText(msgStr);
        }

        /// <summary>
        /// Marshals the same way as showStatus. Errors and notices only change the status text, and
        /// no message box appears.
        /// </summary>
        protected void showError(string errStr)
        {
            if (m_frmBrowser.mainForm.InvokeRequired)
            {
                m_frmBrowser.mainForm.Invoke(new stringHandler(showError), errStr);
                return;
            }

            m_frmBrowser.setStatusText(errStr);
        }

        /// <summary>
        /// Completion callback of the local content index update. It is posted to the form thread
        /// without waiting, then enables the controls that handleSourceChange disabled and loads
        /// the tree.
        /// </summary>
        protected void contentUpdateEnd(object obj, EventArgs e)
        {
            if (m_frmBrowser.mainForm.InvokeRequired)
            {
                m_frmBrowser.mainForm.BeginInvoke(new EventHandler(contentUpdateEnd));
                return;
            }

            m_frmBrowser.setTabControlState(true);
            m_frmBrowser.MarketAreaControl.Enabled = true;
            initTree();
        }

        /// <summary>
        /// Reports a worker thread exception. It is posted to the form thread with BeginInvoke so
        /// the worker doesn't wait, and if the form is already disposed it is only logged. On the
        /// form thread it is logged and a generic failure message goes to the status bar.
        /// </summary>
        protected void receiveOtherThreadException(QProductBrowseThreading.CUnhandledThreadException ex)
        {
            try
            {
                if (m_frmBrowser.mainForm.InvokeRequired)
                {
                    m_frmBrowser.mainForm.BeginInvoke(new QProductBrowseThreading.threadExceptionHandler(receiveOtherThreadException), ex);
                    return;
                }
            }
            catch (ObjectDisposedException)
            {
                CCommonUtils.logException(ex);
                return;
            }

            CCommonUtils.logException(ex);

            showError(Properties.Resources.Status_OprFailed);
        }

        /// <summary>
        /// Walks up from the remembered item through its owners, using the search object tied to
        /// the current thread. The walk ends when the item is a family or its owner is a product
        /// group, class or database, and any failed lookup ends the method quietly. Example: for a
        /// size under a family, the first lookup gives the family as owner, the loop moves up to
        /// it, the next lookup gives the family's owner, and the loop stops. A database owner is
        /// only shown. Any other owner is passed to CProductTreeControl.createPreviousBrowseNode,
        /// and the result replaces its node in the tree.
        /// </summary>
        protected void setInitialBrowseSelection()
        {
            if (m_initialSelItem == null)
                return;

            CProductSearchItem initialItem = m_initialSelItem;
            CProductSearchItem ownerUpdatedItem = new CProductSearchItem();
            CProductSearch psSearcher = QProductBrowseThreading.CThreadManager.instance.productSearcherByThread(Thread.CurrentThread);
            CProductSearchItem[] siblings = new CProductSearchItem[] { };
            if (!psSearcher.getOwnerAndSiblingNodesOf(ref initialItem, ref ownerUpdatedItem, ref siblings))
                return;
            while (!initialItem.isProductFamily())
            {
                if (ownerUpdatedItem.isProductGroup() || ownerUpdatedItem.isDatabase() || ownerUpdatedItem.isProductClass())
                    break;
                initialItem = ownerUpdatedItem;
                ownerUpdatedItem = new CProductSearchItem();
                if (!psSearcher.getOwnerAndSiblingNodesOf(ref initialItem, ref ownerUpdatedItem, ref siblings))
                    return;
            }

            IProductBrowseItem parentItem = CQproductBrowser.prItemFactory.createProductBrowseItem(ownerUpdatedItem);
            IProductBrowseItem selItem = null;
            if (parentItem.productItem.isDatabase())
            {
                selItem = parentItem;
            }
            else
            {
                selItem = CProductTreeControl.createPreviousBrowseNode(parentItem, true);
                m_frmBrowser.browseControl.replaceNode(selItem);
            }

            m_frmBrowser.browseControl.sort();
            m_frmBrowser.browseControl.showNode(parentItem.productItem.id);
        }

        /// <summary>
        /// m_initialSelItem stays set through the tree step and is cleared only here, once the
        /// filled list has selected it.
        /// </summary>
        protected void setInitialListSelection()
        {
            if (m_initialSelItem == null)
                return;

            m_frmBrowser.productListControl.setSelected(m_initialSelItem.id);
            m_initialSelItem = null;
        }

        protected virtual void onFormShown(object sender, EventArgs e)
        {
            startUpInit();
        }

        /// <summary>
        /// Sends data only when telemetry is enabled. Database is the description of the browse
        /// tree's selected database item, or "Unknown". The optional Application, Platform and
        /// Version properties default to empty strings. The user id goes through
        /// CCommonUtils.createHash before it is sent, an empty market area is reported as "All" and
        /// a language id missing from m_lngs as "Unknown".
        /// </summary>
        private void sendTelemetry(CProductSearchItem psi)
        {
            if (!m_settings.telemetrySettings.telemetryEnabled)
                return;

            IProductBrowseItem pItem = null;
            string baseId = "Unknown";
            if (m_frmBrowser.browseControl.selectedItem != null)
            {
                pItem = m_frmBrowser.browseControl.selectedItem.databaseItem;
                if (pItem != null && pItem.productItem != null)
                {
                    baseId = pItem.productItem.desc;
                }
            }

            string osVersion = string.Format("{0}.{1}", Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor);
            string osNameVersion = string.Format("{0}", Environment.OSVersion.VersionString);
            string is64Os = string.Format("{0}", Environment.Is64BitOperatingSystem ? "yes" : "no");

            string telemApplication = m_settings.telemetrySettings.additionalEventProperties.ContainsKey("Application") ? m_settings.telemetrySettings.additionalEventProperties["Application"] : string.Empty;
            string telemPlatform = m_settings.telemetrySettings.additionalEventProperties.ContainsKey("Platform") ? m_settings.telemetrySettings.additionalEventProperties["Platform"] : string.Empty;
            string telemVersion = m_settings.telemetrySettings.additionalEventProperties.ContainsKey("Version") ? m_settings.telemetrySettings.additionalEventProperties["Version"] : string.Empty;
            string telemUserId = CCommonUtils.currentUserId();

            ZalroRexClient.SendEvent("ProductBrowserSelection",
                new
                {
                    TelemApplication    = telemApplication,
                    TelemPlatform       = telemPlatform,
                    TelemVersion        = telemVersion,
                    TelemUserId         = CCommonUtils.createHash(telemUserId),
                    OsVersion           = osVersion,
                    OsNameVersion       = osNameVersion,
                    Is64Os              = is64Os,
                    MarketArea          = string.IsNullOrEmpty(m_settings.marketArea) ? "All" : m_settings.marketArea,
                    Language            = m_lngs.ContainsKey(m_settings.languageId) ? m_lngs[m_settings.languageId] : "Unknown",
                    PartClassId         = CCommonUtils.partClassNonLocalizedIdentifier(psi.pcId()),
                    DisciplineId        = CCommonUtils.disciplineNonLocalizedIdentifier(CProductSearch.disciplineOfPartClass(psi.pcId())),
                    Cloud               = m_settings.useCloud,
                    Database            = baseId,
                    ProductCode         = psi.code,
                    ProductId           = CProductItemUtils.productId(psi),
                });
        }

        #endregion

        #region Members

        /// <summary>
        /// Static, so the values carry over between dialogs in the same process: whether
        /// startUpInit has run once, the last data source choice, and the last chosen language id,
        /// where -1 means none yet.
        /// </summary>
        static bool m_firstRun = true;
        static bool m_lastCloudState = false;
        static int m_lastLng = -1;

        QProductBrowseThreading.CThreadManager m_threadManager;
        /// <summary>
        /// True while controls are set in code; the change handlers and initTree check it to ignore
        /// the events this raises.
        /// </summary>
        bool m_selfChange;
        FolderBrowserDialog m_openfolder = new FolderBrowserDialog();

        /// <summary>
        /// The item to reselect after a reload. It comes from m_lastSelection or a language change
        /// and is cleared by setInitialListSelection.
        /// </summary>
        CProductSearchItem m_initialSelItem;
        Dictionary<int, string> m_lngs;

        IBrowserForm m_frmBrowser;
        CBrowseSettings m_settings;
        BrowseState m_browseState;
        /// <summary>
        /// m_currentItem is the item on show and is cleared when lists reload. m_currentItemSafe
        /// keeps the last selected item for the parameterless handleProductSelected and is never
        /// cleared.
        /// </summary>
        IProductItem m_currentItem;
        IProductItem m_currentItemSafe;
        List<IProductListItem> m_listItems;

        static Dictionary<partClassId, CProductSearchItem> m_lastSelection;

        #endregion
    }
}
