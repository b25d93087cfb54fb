using QProductBrowse.Interfaces;

namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// Contract for a control that lists product browse items, tracks the selected item and can be
    /// reset or sorted.
    /// </summary>
    interface IBrowseControl
    {
        /// <summary>
        /// Adds a new browse item to the browse control
        /// </summary>
        void addNode(IProductBrowseItem obj);

        /// <summary>
        ///  Whether browse control is enabled
        /// </summary>
        bool enabled { get; set; }

        /// <summary>
        /// Sets the visibility of the node to true
        /// </summary>
        void showNode(string name);

        /// <summary>
        /// Returns the currently selected item
        /// </summary>
        IProductBrowseItem selectedItem { get; }

        void copyFrom(IBrowseControl browseControl);

        bool replaceNode(IProductBrowseItem bi);

        /// <summary>
        /// Resets the browse control
        /// </summary>
        void reset();
        void sort();
    }
}
