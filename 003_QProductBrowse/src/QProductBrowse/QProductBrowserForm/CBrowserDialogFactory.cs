using System;
using QProductBrowse.Interfaces;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Creates the browser dialog. The dialog itself (frmMain, driven by CFormDirector) is not part
    /// of this build yet, so no dialog can be created.
    /// </summary>
    internal static class CBrowserDialogFactory
    {
        public static IBrowserDialog createBrowserDialog()
        {
            throw new NotSupportedException("The browser dialog is not part of this build.");
        }
    }
}
