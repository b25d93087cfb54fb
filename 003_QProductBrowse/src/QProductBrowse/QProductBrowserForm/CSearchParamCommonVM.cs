using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BrowserControlLib.WPF.ViewModels;
using QProductBrowse.Properties;
using BrowserControlLib.Utils;
using BrowserControlLib;
using QProductBrowse.QProductBrowserForm.QProductBrowseThreading;
using ElmeTroSrv;

namespace QProductBrowse.QProductBrowserForm
{
    // common view model for SearchParamControl values
    // has propoerty that indicates either value2 is visible 
    // or not - depending on selection in combobox value1
    //  
    public class CSearchParamCommonVM : CBaseViewModel
    {
        /// <summary>
        /// Always a CBoundarySearchProperty: the constructor wraps simple and other property models
        /// so that both bounds and the selected index exist.
        /// </summary>
        private CBoundarySearchProperty m_Model;

        private bool m_ComparisonItemsVisible;
        private List<String> m_ComparisonItems = new List<string>();

        public ISearchPropertyModel Model
        {
            get
            {
                return m_Model;
            }
        }

        /// <summary>
        /// Get/Set first value
        /// </summary>
        public String Value1
        {
            get
            {
                return m_Model.Value1;
            }
            set
            {
                m_Model.Value1 = value;
                // Notify only if Value2 is visible to update model values (Upper boundary is always >= bottom (Value1))
                if (Value2Visible)
                {
                    this.OnPropertyChanged("Value2");
                }
            }
        }

        /// <summary>
        /// Get/Set second value
        /// </summary>
        public String Value2
        {
            get
            {
                return m_Model.Value2;
            }
            set
            {
                m_Model.Value2 = value;
                // Raises Value1 so that the lower bound is revalidated against the new upper
                // bound.
                this.OnPropertyChanged("Value1");
            }
        }

        /// <summary>
        /// Get product unit
        /// </summary>
        public String Unit
        {
            get
            {
                return m_Model.SearchProp.DisplayUnit;
            }
        }

        /// <summary>
        /// Used to control unit visibility
        /// </summary>
        public bool UnitVisible
        {
            get
            {
                // A unit string of length 0 hides the unit label.
                return m_Model.SearchProp.DisplayUnit.Length > 0;
            }
        }

        /// <summary>
        /// Property for control second value visibility
        /// on xaml software set for binding on enum elements
        /// for which second input dialog is supposed to be visible
        /// </summary>
        public bool Value2Visible
        {
            get
            {
                // The last comparison item is treated as the range option, so only that selection
                // shows the second input; an empty list makes the required index -1.
                return (this.SelectedComboIndex == ComparisonItems.Count - 1);
            }
        }

        public bool ComparisonItemsVisible
        {
            get
            {
                return this.m_ComparisonItemsVisible;
            }
        }

        /// <summary>
        /// List of comparision operators.
        /// Different for various parameter types.
        /// </summary>
        public List<String> ComparisonItems
        {
            get
            {
                return this.m_ComparisonItems;
            }
        }

        /// <summary>
        /// All neccessary things are done by model - setter and getter just returns its values.
        /// </summary>
        public int SelectedComboIndex
        {
            get
            {
                return this.m_Model.SelectedIndex;
            }
            set
            {
                this.m_Model.SelectedIndex = value;
                this.OnPropertyChanged("SelectedComboIndex");
                this.OnPropertyChanged("Value2Visible");
                // Value1 spans 3 columns when it is alone and 1 column when Value2 is shown beside
                // it.
                this.OnPropertyChanged("Value1ColumnSpan");
            }
        }

        public int Value1ColumnSpan
        {
            get
            {
                if (this.Value2Visible)
                {
                    return 1;
                }
                return 3;
            }
        }

        /// <summary>
        /// Constructor
        /// Depending on search property type creates neccessary values into combobox
        /// </summary>
        /// <param name="pModel"></param>
        public CSearchParamCommonVM(ISearchPropertyModel pModel)
        {
            if (pModel is CBoundarySearchProperty)
            {
                m_Model = pModel as CBoundarySearchProperty;

                foreach (string comparision in m_Model.ComparisonItems)
                {
                    // Formatting with an empty argument removes a {0} placeholder from each
                    // operator text.
                    this.m_ComparisonItems.Add(String.Format(comparision,""));
                }

                // if type of model property is range - hide range combobox and select range option
                if (pModel.SearchProp.PropertyType != ePropertyTypes.AirDpRange &&
                    pModel.SearchProp.PropertyType != ePropertyTypes.LiquidDpRange)
                {
                    this.m_ComparisonItemsVisible = true;
                    this.SelectedComboIndex = 0;
                }
                else
                {
                    this.m_ComparisonItemsVisible = false;
                    // Range-type properties hide the operator combobox and force index 3, which
                    // assumes the model lists four comparison items with the range option last.
                    this.SelectedComboIndex = 3;
                }

            }
            else if (pModel is CSimpleSearchProperty)
            {
                // Wrapped models get no comparison items and no explicit index, so the combobox
                // list stays empty.
                m_Model = new CBoundarySearchProperty(pModel as CSimpleSearchProperty);
            }
            else
            {
                m_Model = new CBoundarySearchProperty(pModel.SearchProp);
            }
        }

        /// <summary>
        /// Empty value user input is set to visible red color (into ex. row)
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected override string OnValidate(string propertyName)
        {
            string errorMessage;

            // Only the two value fields are validated by the model; all other properties fall back
            // to the base validation.
            if (!propertyName.Equals("Value1") && !propertyName.Equals("Value2"))
            {
                return base.OnValidate(propertyName);
            }

            // The model validates both values together, so the same message is returned for Value1
            // and Value2.
            m_Model.ValidateValues(out errorMessage);

            return errorMessage;
        }
    }
}
