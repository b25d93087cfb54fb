using System;
using System.Collections.Generic;
using BrowserControlLib.WPF.ViewModels;
using ElmeTroSrv;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Asks the view to render the size tree again.
    /// </summary>
    internal delegate void DRefreshSizeTree(CSizeItemVM sender);

    /// <summary>
    /// Size tree view model. The root stands for the product and is not shown; its Items are the
    /// first level of the tree. One size at a time is selected.
    /// </summary>
    internal class CSizeItemVM : CBaseViewModel
    {
        private CSizeItem m_item;
        private CSizeItemVM m_parent;
        private List<CSizeItemVM> m_items = new List<CSizeItemVM>();

        public CSizeItemVM(CSizeItem pItem) : this(pItem, null)
        {
        }

        private CSizeItemVM(CSizeItem pItem, CSizeItemVM pParent)
        {
            m_item = pItem;
            m_parent = pParent;
            foreach (CSizeItem item in pItem.Items)
            {
                m_items.Add(new CSizeItemVM(item, this));
            }
        }

        /// <summary>
        /// Set on the root; the whole tree uses it.
        /// </summary>
        public DRefreshSizeTree RefreshTreeDelegate { get; set; }

        /// <summary>
        /// Set on the root; told of every size the user selects.
        /// </summary>
        internal DHandleProductChange ProductChangeDelegate { get; set; }

        public List<CSizeItemVM> Items
        {
            get { return m_items; }
        }

        public string Name
        {
            get { return m_item.Name; }
        }

        public CSizeItem Model
        {
            get { return m_item; }
        }

        public bool IsExpanded
        {
            get { return m_item.IsExpanded; }
            set
            {
                m_item.IsExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        /// <summary>
        /// Selecting a node that stands for a size deselects the others and reports the size.
        /// </summary>
        public bool IsSelected
        {
            get { return m_item.IsSelected; }
            set
            {
                if (m_item.IsSelected == value)
                    return;

                if (value)
                    root.DeselectAll();

                m_item.IsSelected = value;
                OnPropertyChanged("IsSelected");

                if (value && m_item.Product != null && root.ProductChangeDelegate != null)
                    root.ProductChangeDelegate(m_item);
            }
        }

        public void DeselectAll()
        {
            if (m_item.IsSelected)
            {
                m_item.IsSelected = false;
                OnPropertyChanged("IsSelected");
            }
            foreach (CSizeItemVM item in m_items)
                item.DeselectAll();
        }

        /// <summary>
        /// Expands the path to the first size and selects it.
        /// </summary>
        public void SelectFirst()
        {
            CSizeItemVM first = findFirstSize();
            if (first == null)
                return;

            for (CSizeItemVM p = first.m_parent; p != null; p = p.m_parent)
                p.IsExpanded = true;
            first.IsSelected = true;

            if (root.RefreshTreeDelegate != null)
                root.RefreshTreeDelegate(root);
        }

        /// <summary>
        /// Builds the size tree of a product from its sizes. A size code is split at
        /// CSizeItem.SEPARATOR into a path, so "DN50-PN16" and "DN50-PN25" become "DN50" with the
        /// children "PN16" and "PN25"; paths with a single child are merged and each level is sorted.
        /// </summary>
        public static CSizeItem GetSizeTree(CProductSearchItem[] pItems, CProductListItem pOwner)
        {
            CSizeItem root = new CSizeItem("");
            foreach (CProductSearchItem psi in pItems)
            {
                if (psi == null)
                    continue;

                CSizeItem node = root;
                foreach (string part in (psi.code ?? "").Split(new string[] { CSizeItem.SEPARATOR }, StringSplitOptions.None))
                {
                    CSizeItem next = node.Items.Find(i => i.Name == part);
                    if (next == null)
                    {
                        next = new CSizeItem(part);
                        node.Items.Add(next);
                    }
                    node = next;
                }
            }

            // The root is not part of the names, so its children start the paths.
            foreach (CSizeItem item in root.Items)
                item.Minimize();
            root.SetRootItems(new List<CProductSearchItem>(pItems), pOwner);
            sortTree(root);
            return root;
        }

        private static void sortTree(CSizeItem item)
        {
            item.Items.Sort();
            foreach (CSizeItem sub in item.Items)
                sortTree(sub);
        }

        private CSizeItemVM root
        {
            get { return m_parent == null ? this : m_parent.root; }
        }

        private CSizeItemVM findFirstSize()
        {
            if (m_parent != null && m_item.Product != null)
                return this;

            foreach (CSizeItemVM item in m_items)
            {
                CSizeItemVM found = item.findFirstSize();
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
