namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// Contract for a control that lists the products of the selected node or of a search.
    /// </summary>
    interface IProductListControl
    {
        IProductListItem selectedItem { get; }

        void initializeList();

        void addItem(IProductListItem pi);

        void generatePreviews();

        void reset();

        /// <summary>
        /// Selects the first item whose product id is prId.
        /// </summary>
        void setSelected(string prId);
    }
}
