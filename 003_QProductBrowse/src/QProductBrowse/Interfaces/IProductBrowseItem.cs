namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// A node of the browse tree. A draft node holds only a placeholder child until it is opened.
    /// </summary>
    interface IProductBrowseItem : IProductItem
    {
        bool draft { get; set; }

        IProductBrowseItem databaseItem { get; }

        void addSubNode(IProductBrowseItem subNode);

        int subNodeCount();

        void removeNodeAt(int index);
    }
}
