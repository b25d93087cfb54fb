namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// A view that shows one product item: its properties, diagrams or geometry.
    /// </summary>
    interface IPresentationControl
    {
        void display(IProductItem pi);

        void reset();
    }
}
