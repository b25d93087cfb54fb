using System.Collections.Generic;
using System.Windows.Forms;

namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// Contract between the browser dialog and CFormDirector: the controls the director fills and
    /// reads, and the few changes it asks of the dialog.
    /// </summary>
    interface IBrowserForm
    {
        /// <summary>
        /// The dialog itself; worker threads marshal their results through it.
        /// </summary>
        Form mainForm { get; }

        IBrowseControl browseControl { get; }

        IProductListControl productListControl { get; }

        IPresentationControl productInfoControl { get; }

        IPresentationControl gmModelControl { get; }

        CheckedListBox partClassControl { get; }

        ComboBox MarketAreaControl { get; }

        /// <summary>
        /// The control that accepts the selection (the OK button).
        /// </summary>
        Control productSelectionControl { get; }

        CheckBox sizeSelectionControl { get; }

        void setStatusText(string txt);

        void setProductControlsVisibility(bool visible);

        void setDataSourceSettings(string folder, bool useCloud);

        void setTabControlState(bool enabled);

        void setDescriptionLanguages(Dictionary<int, string> languages, int selectedId);

        void refreshProductList();
    }
}
