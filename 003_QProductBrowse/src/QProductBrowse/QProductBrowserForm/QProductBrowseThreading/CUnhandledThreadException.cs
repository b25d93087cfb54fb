using System;

namespace QProductBrowse.QProductBrowserForm.QProductBrowseThreading
{
  /// <summary>
  /// An exception that ended a worker thread, handed to the UI thread with the operation's name.
  /// </summary>
  public class CUnhandledThreadException : Exception
  {
    public CUnhandledThreadException(string message, Exception inner) : base(message, inner)
    {
    }
  }
}
