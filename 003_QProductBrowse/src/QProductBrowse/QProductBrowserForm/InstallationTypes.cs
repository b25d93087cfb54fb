namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Installation position of a product, a search criterion. None and Any both mean no filter.
    /// </summary>
    internal enum InstallationTypes
    {
        None,
        Any,
        Ceiling,
        Floor,
        Sill,
        Wall
    }
}
