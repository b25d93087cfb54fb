/*
 * Wraps one product list entry for the picture list, exposing code, description, preview image
 * path and selection, and owns the item's size tree. Selecting an item either reports the product
 * straight through ProductChangeDelegate, for sizes and products without sub-nodes, or shows the
 * size tree and fetches it. The tree is fetched once through the thread manager; setSubItems
 * builds it, selects its first size and stores it, and later selections reuse it. Because SizeTree
 * notifies under the name SizeTreeItems, setting it to null and back forces the bound tree to
 * redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using BrowserControlLib.WPF.ViewModels;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// List item view model.
    /// </summary>
    internal class CListItemVM : CBaseViewModel
    {
        private string m_ProductImage;
        private CProductListItem m_Model;
        private CSizeItemVM m_SizeTree;
        private bool m_SizeTreeVisible;
        private bool m_IsSelected;
        private string m_Code = "";
        private string m_Description = "";

        /// <summary>
        /// Product change delegate
        /// </summary>
        internal DHandleProductChange ProductChangeDelegate { get; set; }

        public CListItemVM(CProductListItem pProductListItem)
        {
            this.m_Model = pProductListItem;

            // schould be version independent
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            // The assembly name is the module file name up to its first dot, e.g. "Name.exe" gives
            // "Name"; the resulting resource path shows a placeholder image until CImageManager
            // sets a real file path.
            string moduleName = thisAssembly.ManifestModule.Name;
            string assemblyName = moduleName.Substring(0, moduleName.IndexOf('.'));

            m_ProductImage = String.Format("/{0};component/Resources/generatingPreview.png", assemblyName);

            // Without a description, the code is shown in the description slot and Code is left
            // empty, so the code never appears twice.
            if (pProductListItem.productItem.desc.Length > 0)
            {
                m_Code = pProductListItem.productItem.code;
                m_Description = pProductListItem.productItem.desc; 
            }
            else
            {
                m_Code = "";
                m_Description = pProductListItem.productItem.code; 
            }

            PropertyChanged += new PropertyChangedEventHandler(CListItemVM_PropertyChanged);
        }

        void CListItemVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
            if (e.PropertyName == "ListItemIsSelected")
            {
                if (m_IsSelected)
                {
                    // Sizes and leaf products are reported straight away; any other product needs
                    // a size chosen from the tree first.
                    if (m_Model.productItem.isProductSize() || !m_Model.productItem.hasSubNodes())
                    {
                        ProductChangeDelegate(new CProductItem(m_Model.productItem));
                    }
                    else
                    {
                        // autoselect first size and run search
                        this.SizeTreeVisible = true;
                        fetchSubItems();
                    }
                }
                else
                {
                    // Deselecting only hides the tree; the tree object stays built for the next
                    // selection.
                    this.SizeTreeVisible = false;
                }
            }
        }

        /// <summary>
        /// Get product code
        /// </summary>
        public string Code
        {
            get
            {
                return m_Code;
            }
        }

        /// <summary>
        /// Get product description
        /// </summary>
        public string Description
        {
            get
            {
                return m_Description;
            }
        }

        public string Id
        {
            get
            {
                return m_Model.productItem.id;
            }
            set
            {
                // No change needed.
                if (m_Model.productItem.id == value)
                    return;

                m_Model.productItem.id = value;
                OnPropertyChanged("Id");
            }
        }

        public bool ListItemIsSelected
        {
            get
            {
                return m_IsSelected;
            }
            set
            {
                // Notifies even when the value is unchanged, so setting true again reruns the
                // selection handler.
                m_IsSelected = value;
                OnPropertyChanged("ListItemIsSelected");
            }
        }

        public CProductListItem Model
        {
            get
            {
                return this.m_Model;
            }
        }

        public string ProductImage
        {
            get
            {
                return m_ProductImage;
            }
            set
            {
                m_ProductImage = value;
                OnPropertyChanged("ProductImage");
            }
        }

        public CSizeItemVM SizeTree
        {
            get
            {
                return this.m_SizeTree;
            }
            set
            {
                this.m_SizeTree = value;
                // Raised as SizeTreeItems because that is the list bindings read; while the tree
                // is null, SizeTreeItems returns an empty list.
                OnPropertyChanged("SizeTreeItems");
            }
        }

        /// <summary>
        /// Provide items for list within tree (select single size)
        /// </summary>
        public List<CSizeItemVM> SizeTreeItems
        {
            get
            {
                if (this.m_SizeTree == null)
                {
                    return new List<CSizeItemVM>();
                }
                return this.m_SizeTree.Items;
            }
        }

        public bool SizeTreeVisible
        {
            get
            {
                return this.m_SizeTreeVisible;
            }
            set
            {
                this.m_SizeTreeVisible = value;
                OnPropertyChanged("SizeTreeVisible");
            }
        }

        public void fetchSubItems()
        {
            if (this.SizeTree == null)
            {
                // Runs asynchronously: setSubItems is called back with the search items once the
                // thread manager has fetched them.
                QProductBrowseThreading.CThreadManager.instance.fetchListSubItems(this.m_Model.productItem,
                                                                                  setSubItems);
            }
            else
            {
                // When the tree is reused, clearing it and reselecting the first size makes a
                // repeated selection behave like the first one.
                this.SizeTree.DeselectAll();
                this.SizeTree.SelectFirst();
                this.RefreshSizesTree(this.SizeTree);
            }
        }

        private void setSubItems(ElmeTroSrv.CProductSearchItem[] psItems)
        {
            // Rise event manualy, because forcing tree re-render
            OnPropertyChanged("SizeTreeVisible");
            // FORCE Change:) 
            SizeTree = null;

            // Generate root item
            CSizeItemVM root = new CSizeItemVM(CSizeItemVM.GetSizeTree(psItems, m_Model));
            // Delegate refresh function
            root.RefreshTreeDelegate = RefreshSizesTree;
            // Delegate product change
            root.ProductChangeDelegate = ProductChangeDelegate;
            // The first size is selected before the tree is stored, so bindings already see that
            // selection when the SizeTreeItems notification fires.
            root.SelectFirst();

            SizeTree = root;
        }

        /// <summary>
        /// Do nothing, just send notification that
        /// something has changed in tree
        /// </summary>
        public void RefreshSizesTree(CSizeItemVM pSender)
        {
            // this method seems to be wierd, but is necessary
            // to initiate tree rendering
            // due to onPropertychange rising - this is another way
            // of doing single OnPropertyChanged() call.
            CSizeItemVM temp = this.SizeTree;
            // Setting null and then the same object raises two notifications, first exposing an
            // empty list and then the items, which makes the view rebuild the tree even though
            // nothing was replaced.
            this.SizeTree = null;
            this.SizeTree = temp;
        }
    }
}
