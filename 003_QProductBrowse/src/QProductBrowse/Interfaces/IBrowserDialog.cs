/*
 * Declares a settings dialog that reports updates through an event.
 */
using System.Windows.Forms;

namespace QProductBrowse.Interfaces
{
    interface IBrowserDialog
    {
        bool showDialog(CBrowseSettings settings);
        event MethodInvoker settingsUpdated;
    }
}
