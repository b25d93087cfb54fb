using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ElmeTroSrv;
using QProductBrowse.Interfaces;

namespace QProductBrowse
{
    /// <summary>
    /// CSizeItem encapsulates ElmeTroSrv.CProductSearchItem class and provides
    /// support for Size tree used in picture list GUI.
    /// </summary>
    class CSizeItem : CProductItem, IComparable
    {
        /// <summary>
        /// Joins name segments in FullName and in merged names, for example "DN50" and "PN16"
        /// become "DN50-PN16".
        /// </summary>
        public static String SEPARATOR = "-";
        #region fields
        private bool m_isSelected;
        private bool m_isExpanded;
        #endregion

        #region IsSelected
        public bool IsSelected
        {
            get { return m_isSelected; }
            set { m_isSelected = value; }
        }
        #endregion
        #region IsExpanded
        public bool IsExpanded
        {
            get { return m_isExpanded; }
            set { m_isExpanded = value; }
        }
        #endregion
        #region Name
        public String Name { get; set; }
        #endregion
        #region FullName
        public String FullName
        {
            get
            {
                if (Parent != null)
                {
                    return Parent.FullName + SEPARATOR + Name;
                }
                else
                {
                    return Name;
                }
            }
        }
        #endregion
        /// <summary>
        /// Parent item.
        /// </summary>
        public CSizeItem Parent { get; set; }
        /// <summary>
        /// Items
        /// </summary>
        public List<CSizeItem> Items { get; set; }

        #region methods
        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="pName">Name of the Size item.</param>
        public CSizeItem(String pName)
        {
            Name = pName;
            Items = new List<CSizeItem>();
        }
        #endregion
        #region IComparable methods.
        /// <summary>
        /// Sort ascending by loose value if exist DN* first otherwise string compare
        /// </summary>
        public int CompareTo(object obj)
        {
            // If this instance null, or other instance is of wrong type or is null return.
            if (!(obj is CSizeItem))
            {
                // Any non-CSizeItem, including null, sorts after this item.
                return -1;
            }

            CSizeItem other = obj as CSizeItem;
            
            String Othername = other.Name.Trim();
            String Ourname = Name.Trim();

            double dOur; 
            double dOth;
            // The variable names are crossed: dOur holds the other item's value. So both checks
            // compare this value with the other one, giving ascending order; "10" and "2.5" give 1.
            bool parServOur = double.TryParse(Othername, out dOur);
            bool parServOth = double.TryParse(Ourname, out dOth);
            
            // Compare if both are doubles
            if (parServOur) 
            { 
                if(parServOth)
                {
                    return dOth.CompareTo(dOur);
                }
            }
            
            // Compare DN* names
            String DNpattern = @"(DN\d+)";
            Match mOth = Regex.Match(Othername, DNpattern);
            Match mOur = Regex.Match(Ourname, DNpattern);
            if ((mOth.Success && mOur.Success))
            {
                // Substring(2) removes the "DN" prefix, so "DN50" is compared as 50.
                parServOur = double.TryParse(mOth.Value.Substring(2), out dOur);
                parServOth = double.TryParse(mOur.Value.Substring(2), out dOth);

                if (parServOur)
                {
                    if (parServOth)
                    {
                        return (int)(dOth - dOur);
                    }
                }
            }

            // *****************************************************************************
            string delimeterPart = "\\w{0}\\W\\d+\\W*"; // delimiter may or may not appear before name

            // we try to compare assuming that string begins with unit(delimiter optional)then numeric value
            DNpattern = "(" + delimeterPart + ")";
            mOth = Regex.Match(Othername, DNpattern);
            mOur = Regex.Match(Ourname, DNpattern);

            if (mOth.Success && mOur.Success)
            {
                String numOth = Regex.Replace(mOth.Value, @"\W", string.Empty);
                String numOur = Regex.Replace(mOur.Value, @"\W", string.Empty);

                parServOth = double.TryParse(numOth, out dOth);
                parServOur = double.TryParse(numOur, out dOur);

                if (parServOth)
                {
                    if (parServOur && dOth != dOur)
                    {
                        // Names whose numbers are equal fall through to the next pattern.
                        return (int)(dOur - dOth);
                    }
                }
            }
            // *********************************************************************************

            // maybe unit name precedes numeric values
            // change to simpler expression
            DNpattern = @"(\w+\d+$)";
            mOth = Regex.Match(Othername, DNpattern);
            mOur = Regex.Match(Ourname, DNpattern);

            if (mOth.Success && mOur.Success)
            {
                // reselect just numeric part of string - without unit names or underscore signs(these are deleted)
                mOth = Regex.Match(Othername, @"\d+$");
                mOur = Regex.Match(Ourname, @"\d+$");

                parServOth = double.TryParse(mOth.Value, out dOth);
                parServOur = double.TryParse(mOur.Value, out dOur);

                if (parServOth)
                {
                    if (parServOur && dOth != dOur)
                    {
                        return (int)(dOur - dOth);
                    }
                }
            }
            
            // Return lexicaly compare name
            return Name.CompareTo(other.Name);
        }
        #endregion
        /// <summary>
        /// Make material tree paths reduced, reduction is done by
        /// grouping, when item has only one subitem. Also, Separator (-) is restored.
        /// </summary>
        public void Minimize()
        {
            // If minimize one sub item, resolve by concatenating material names.
            if (Items.Count == 1)
            {
                CSizeItem single = Items.ElementAt(0);

                // A node with a single child is merged into it; for example a node "A" with child
                // "B" becomes "A-B" and takes over B's children.
                Name = Name + CSizeItem.SEPARATOR + single.Name;

                Items.Clear();
                Items.AddRange(single.Items);

                // FullName resolved ok (using Parent)
                Minimize();
            }
            else
            {
                foreach (CSizeItem item in this.Items)
                {
                    // Parent is set only here, so FullName is correct only after Minimize has run
                    // from the root.
                    item.Parent = this;
                    item.Minimize();
                }
            }
        }

        /// <summary>
        /// Set full product name - (short version can not be used for sizes ?)
        /// In product sz item, set arguments
        /// </summary>
        /// <param name="pItems">Size items list</param>
        /// <param name="pOwner">Owner product</param>
        public void SetRootItems(List<CProductSearchItem> pItems, IProductItem pOwner)
        {
            // Modify the material Root node only if not have children.
            bool found = false;

            // Find item corresponding to sub item
            foreach (CProductSearchItem item in pItems)
            {
                // A full name that matches several codes keeps the last one, but only that product
                // is removed from the list.
                if (item.code == this.FullName)
                {
                    this.Product = item;
                    this.owner = pOwner;
                    found = true;
                }
            }

            // remove found item
            if (found)
            {
                // Matched items are removed so that later nodes do not search through them again.
                pItems.Remove(Product);
            }

            // For each child resolve name
            foreach (CSizeItem item in this.Items)
            {
                item.SetRootItems(pItems, pOwner);
            }
        }
        #endregion

        public CProductSearchItem Product { get { return this.productItem; } set { this.productItem = value; } }
    }
}
