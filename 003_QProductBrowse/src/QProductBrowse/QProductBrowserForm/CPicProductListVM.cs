/*
 * Adapts the product list control interface to a WPF-bound list of CListItemVM items. Items added
 * through addItem are wired so that a selection inside an item calls ProductChanged, which passes
 * the product on to the form director; the first item added is selected automatically. Selection
 * by id or index sets both the bound SelectedListItem and the item's own ListItemIsSelected flag.
 * Previews are loaded by handing the whole item list to CImageManager.
 */
using System.Collections.Generic;

using BrowserControlLib.WPF.ViewModels;
using BrowserControlLib;
using QProductBrowse.Interfaces;


namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Picture product list view model
    /// </summary>
    internal class CPicProductListVM : CBaseViewModel, IProductListControl
    {
        private object m_SelectedItem;
        private List<CListItemVM> m_Items = new List<CListItemVM>();
        private int m_SelectedIndex;
        private CFormDirector m_FormDirector;

        internal CPicProductListVM(CFormDirector pFormDirector)
        {
            this.m_FormDirector = pFormDirector;
        }

        #region IProductListControl implementation
        public int SelectedIndex
        {
            get
            {
                return m_SelectedIndex;
            }
            set
            {
                m_SelectedIndex = value;
                OnPropertyChanged("SelectedIndex");
            }
        }

        public List<CListItemVM> Items
        {
            get
            {
                return m_Items;
            }
            set
            {
                m_Items = value;
                this.OnPropertyChanged("Items");
            }
        }

        public object SelectedListItem
        {
            get
            {
                return this.m_SelectedItem;
            }
            set
            {
                // Setting the same item again is ignored; a value that is not a CListItemVM is
                // stored as null.
                if (this.m_SelectedItem != null && this.m_SelectedItem == value)
                {
                    return;
                }

                this.m_SelectedItem = value as CListItemVM;
                this.OnPropertyChanged("SelectedListItem");
            }
        }

        public IProductListItem selectedItem
        {
            get
            {
               if (m_SelectedItem != null) {
                   // Returns the wrapped list item model, not the view model.
                   return ((CListItemVM)m_SelectedItem).Model;
               }
                return null;
            }
            set
            {
                setSelected(value);
            }
        }

        public int itemCount
        {
            get { return m_Items.Count; }
        }

        public void addItem(IProductListItem pi)
        {
            // The cast yields null for any IProductListItem that is not a CProductListItem.
            CListItemVM lItem = new CListItemVM(pi as CProductListItem);

            lItem.ProductChangeDelegate = ProductChanged;

            this.m_Items.Add(lItem);

            // Autoselect first item
            if (this.Items.Count == 1)
            {
                // Selecting the first item runs its selection handler at once, which may report
                // the product or start a size fetch.
                lItem.ListItemIsSelected = true;
            }
            this.OnPropertyChanged("Items");
        }

        public void generatePreviews()
        {
            CImageManager.Instance.LoadProductImages(this.m_Items);
        }

        /// <summary>
        /// Search results part of GUI, 
        /// when selection from list is changed, 
        /// hand this change to main container form
        /// </summary>
        /// <param name="pProductItem"></param>
        public void ProductChanged(IProductItem pProductItem)
        {
            // hand search to formDirector
            this.m_FormDirector.handleProductSelected(pProductItem);
        }

        public void initializeList()
        {
            this.Items = new List<CListItemVM>();
        }


        public void reset()
        {
            this.m_Items.Clear();
            List<CListItemVM> tempItems = this.m_Items;
            // The same list object is cleared in place, so it is set to null and back to make
            // bindings see a change.
            this.Items = null;
            this.Items = tempItems;
        }

        /// <summary>
        /// Set index for selection on list,
        /// also set selected listItem
        /// </summary>
        /// <param name="index"></param>
        public void selectAt(int index)
        {
            // An index at or past the end leaves the selection unchanged.
            if ( this.Items.Count > index )
            {
                SelectedListItem = this.Items[index];
                this.Items[index].ListItemIsSelected = true;
            }
        }

        public void setSelected(string prId)
        {
            foreach (CListItemVM item in Items)
            {
                // Only the first item with a matching id is selected; with no match the selection
                // stays as it was.
                if (item.Model.productItem.id == prId)
                {
                    this.SelectedListItem = item;
                    item.ListItemIsSelected = true;
                    break;
                }
            }
        }

        private void setSelected(IProductListItem pPlItem)
        {
            setSelected(pPlItem.productItem.id);
        }
        #endregion
    }
}
