/*
 * Runs one kind of background work at a time on its own thread and hands results back through
 * delegates. Each start overload first aborts and joins any thread still running, stores the
 * callback it was given, and creates a new background thread named after operation; overloads
 * taking an object start executeOperation(object), the others executeOperation(). The worker
 * switches on operation, calls the CProductSearch owned by this instance, and raises its message
 * events on the worker thread. Exceptions other than ThreadAbortException are passed to
 * unhandledException.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

using ElmeTroSrv;
using QProductBrowse.Common;
using QProductBrowse.Properties;

namespace QProductBrowse.QProductBrowserForm.QProductBrowseThreading
{
  internal class CThreadOperation : IDisposable
  {
    private Thread m_thread;
    private psItemsHandler m_fetchCallback;
    private EventHandler m_callback;
    private MethodInvoker m_methodInvoker;
    /// <summary>
    /// Created and registered with CQproductBrowser in the constructor, then unregistered, disposed
    /// and set to null in Dispose, so productSearcher returns null afterwards.
    /// </summary>
    private CProductSearch m_ps;

    public CThreadOperation(ThreadedOperation opr)
    {
      operation = opr;
      m_ps = new CProductSearch();
      CQproductBrowser.registerProductSearcher(m_ps);
    }

    public ThreadedOperation operation { get; set; }
    
    public Thread thread { get { return m_thread; } }

    public CProductSearch productSearcher { get { return m_ps; } }

    public event stringHandler statusMessage;

    public event stringHandler errorMessage;

    public event stringHandler noticeMessage;

    public event threadExceptionHandler unhandledException;

    /// <summary>
    /// Abort is followed by Join, so the caller blocks until the old worker has ended and two runs
    /// of one slot never overlap.
    /// </summary>
    public void checkThreadRunning()
    {
      if (m_thread != null && m_thread.IsAlive)
      {
        m_thread.Abort();
        m_thread.Join();
      }
    }

    public void startOperation()
    {
      checkThreadRunning();
      m_thread = new Thread(new ThreadStart(executeOperation));
      // A background thread does not keep the process alive on exit.
      m_thread.IsBackground = true;
      m_thread.Name = "CThreadOperation: " + operation.ToString();
      if (CThreadManager.instance.cultureInfo != null)
        m_thread.CurrentUICulture = CThreadManager.instance.cultureInfo;
      m_thread.Start();
    }

    public void startOperation(object obj)
    {
      checkThreadRunning();
      m_thread = new Thread(new ParameterizedThreadStart(executeOperation));
      m_thread.IsBackground = true;
      m_thread.Name = "CThreadOperation: " + operation.ToString();
      if (CThreadManager.instance.cultureInfo != null)
        m_thread.CurrentUICulture = CThreadManager.instance.cultureInfo;
      m_thread.Start(obj);
    }

    public void startOperation(MethodInvoker deleg)
    {
      // The callback fields are not cleared between runs, so an old delegate stays set until it is
      // replaced. The old thread is stopped first, so it never hands its results to the new one.
      checkThreadRunning();
      m_methodInvoker = deleg;
      startOperation();
    }

    public void startOperation(psItemsHandler deleg)
    {
      checkThreadRunning();
      m_fetchCallback = deleg;
      startOperation();
    }

    public void startOperation(object obj, psItemsHandler deleg)
    {
      checkThreadRunning();
      m_fetchCallback = deleg;
      startOperation(obj);
    }

    public void startOperation(object obj, EventHandler deleg)
    {
      checkThreadRunning();
      m_callback = deleg;
      startOperation(obj);
    }

    public void Dispose()
    {
      checkThreadRunning();
      CQproductBrowser.unRegisterProductSearcher(m_ps);
      m_ps.Dispose();
      m_ps = null;
    }

    /// <summary>
    /// ThreadAbortException is swallowed because checkThreadRunning aborting a superseded run is
    /// the normal way it ends; any other exception goes to handleException.
    /// </summary>
    protected void executeOperation(object obj)
    {
      try
      {
        switch (operation)
        {
          case ThreadedOperation.ContentIndexUpdate:
            contentIndexUpdate();
            break;
          case ThreadedOperation.FetchListItems:
          case ThreadedOperation.FetchListSubItems:
            fetchSubnodes(obj as CProductSearchItem);
            break;
          case ThreadedOperation.FetchTreeItems:
            fetchManufacturers();
            break;
        }
      }
      catch (ThreadAbortException)
      {
      }
      catch (Exception ex)
      {
        handleException(ex);
      }
    }

    protected void executeOperation()
    {
      try
      {
        switch (operation)
        {
          case ThreadedOperation.LoadListPreviewImages:
            loadListPreviewImages();
            break;
          case ThreadedOperation.FetchSearchResults:
            fetchSearchResults();
            break;
        }
      }
      catch (ThreadAbortException)
      {
      }
      catch (Exception ex)
      {
        handleException(ex);
      }
    }

    protected void handleException(Exception ex)
    {
      // The message carries the thread name, which includes the operation.
      unhandledException(new CUnhandledThreadException("Unhandled exception while operation \"" + m_thread.Name + "\"", ex));
      checkThreadRunning();
    }

    private void contentIndexUpdate()
    {
      if (QpdSrv.isContentIndexUpdateChecked())
      {
        // If the index update was already checked, the callback fires at once and no status is
        // shown.
        m_callback(this, new EventArgs());
        return;
      }

      string statusText = Resources.Status_IndexUpdate + " ";
      string[] updatedItems = new string[1];
      string[] deletedItems = new string[1];
      string[] spinner = new string[] { "/", "--", "\\", "|" };

      // Deleted items are handled before updated ones, and processed counts across both loops,
      // advancing the spinner every fifth item: with 12 deletions and 4 updates it shows '/',
      // '--', '\\' at items 0, 5 and 10, then '|' at item 15, the fourth update.
      if (QpdSrv.checkContentIndexUpdate(ref updatedItems, ref deletedItems))
      {
        if (updatedItems.Length > 0 || deletedItems.Length > 0)
        {
          statusMessage(statusText + "|");
          int processed = 0;
          int spinnerPos = 0;

          for (int i = 0; i < deletedItems.Length; i++, processed++)
          {
            QpdSrv.deleteContentIndexOf(deletedItems[i]);
            if (processed % 5 == 0)
            {
              statusMessage(statusText + spinner[spinnerPos]);
              spinnerPos = (spinnerPos == spinner.Length - 1) ? 0 : spinnerPos + 1;
            }
          }

          for (int i = 0; i < updatedItems.Length; i++, processed++)
          {
            QpdSrv.updateContentIndexOf(updatedItems[i]);
            if (processed % 5 == 0)
            {
              statusMessage(statusText + spinner[spinnerPos]);
              spinnerPos = (spinnerPos == spinner.Length - 1) ? 0 : spinnerPos + 1;
            }
          }
        }
        // The status is cleared after a successful check even when nothing changed; on failure
        // only an error is sent. Either way the callback below runs, but not when an exception
        // escapes.
        statusMessage(Resources.Status_Empty);
      }
      else
        errorMessage(Resources.Status_IndexingFailed);

      m_callback(this, new EventArgs());
    }

    private void fetchSubnodes(CProductSearchItem psi)
    {
      CProductSearchManager.instance.applyFiltersTo(m_ps);
      CProductSearchItem[] items = new CProductSearchItem[0];
      // Both the item and the result array are passed by reference; results are sorted with
      // CProductItemUtils before the callback, which runs on this worker thread.
      m_ps.getSubNodesOf(ref psi, ref items);
      IComparer comparer = new CProductItemUtils();
      Array.Sort(items, comparer);
      m_fetchCallback(items);
    }

    private void fetchSearchResults()
    {
      CProductSearchManager.instance.applyFiltersTo(m_ps);
      CProductSearchItem[] items = new CProductSearchItem[0];
      int result = 0;
      m_ps.getFamiliesInCriterias(ref items, CProductSearchFilter.maxResultsDb, ref result);

      // A nonzero result is a failure: -1 reports the searcher's last error code, any other value
      // reports that maxResultsDb was exceeded; no callback is made.
      if (result != 0)
      {
        string errorText = "";
        short errorCode = m_ps.getLastError(ref errorText);
        if (result == -1)
          errorMessage(Resources.Search_Error + " " + errorCode.ToString());
        else
          errorMessage(Resources.Search_Too_Many_Results + " (>" + CProductSearchFilter.maxResultsDb.ToString() + ")");
        return;
      }

      IComparer comparer = new CProductItemUtils();
      Array.Sort(items, comparer);

      // Results are delivered only when there are between 1 and maxResultsUI of them; none gives a
      // notice, more gives an error showing count and limit, with no callback.
      if (items.Length > 0 && items.Length <= CProductSearchFilter.maxResultsUI)
        m_fetchCallback(items);
      else if (items.Length == 0)
        noticeMessage(Resources.Search_No_Products_Found);
      else
        errorMessage(Resources.Search_Too_Many_Results + " (" + items.Length.ToString() + "/" + CProductSearchFilter.maxResultsUI.ToString() + ")");
    }

    private void fetchManufacturers()
    {
      // The status reads the database message until the callback returns, then is cleared.
      CProductSearchManager.instance.applyFiltersTo(m_ps);
      statusMessage(Resources.Status_Reading_Database);
      CProductSearchItem[] items = new CProductSearchItem[0];
      m_ps.getManufacturerNodes(ref items);
      m_fetchCallback(items);
      statusMessage(Resources.Status_Empty);
    }

    private void loadListPreviewImages()
    {
      m_methodInvoker();
    }
  }
}
