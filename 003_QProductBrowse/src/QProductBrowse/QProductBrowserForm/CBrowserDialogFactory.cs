using QProductBrowse.Interfaces;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Creates the browser dialog: a CFormDirector, which shows frmMain.
    /// </summary>
    internal static class CBrowserDialogFactory
    {
        public static IBrowserDialog createBrowserDialog()
        {
            return new CFormDirector();
        }
    }
}
