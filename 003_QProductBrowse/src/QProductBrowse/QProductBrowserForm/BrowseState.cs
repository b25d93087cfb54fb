namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Which way the user is looking for products: through the tree or with a search.
    /// </summary>
    public enum BrowseState
    {
        Normal,
        Search
    }
}
