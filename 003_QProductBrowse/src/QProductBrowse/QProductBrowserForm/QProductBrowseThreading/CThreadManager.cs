/*
 * Owns five CThreadOperation slots, each running one background operation at a time with its own
 * CProductSearch, and shares one manager through instance. Each public fetch or load method picks
 * a slot, stops the slots whose running work it supersedes, sets the slot's ThreadedOperation and
 * starts it with the caller's callback. Subscribing to any of the four message events attaches the
 * handler to all five slots, and the slots raise them on their worker threads. Dispose stops and
 * releases every slot and drops the instance, so the next access builds a fresh manager.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

using QProductBrowse.Common;

namespace QProductBrowse.QProductBrowserForm.QProductBrowseThreading
{
  public delegate void stringHandler(string txt);

  public delegate void threadExceptionHandler(CUnhandledThreadException ex);

  /// <summary>
  /// The value set on a slot picks the worker's branch: ContentIndexUpdate, FetchTreeItems,
  /// FetchListItems and FetchListSubItems run only through the parameterized start path,
  /// LoadListPreviewImages and FetchSearchResults only through the parameterless one, and None runs
  /// nothing.
  /// </summary>
  internal enum ThreadedOperation
  {
    None,
    ContentIndexUpdate,
    FetchTreeItems,
    FetchListItems,
    FetchListSubItems,
    FetchSearchResults,
    LoadListPreviewImages
  }

  internal class CThreadManager : IDisposable
  {
    private static CThreadManager m_instance;

    private CThreadOperation m_generalOperation;
    private CThreadOperation m_browseOperation;
    private CThreadOperation m_listViewOperation;
    private CThreadOperation m_listViewSubOperation;
    private CThreadOperation m_searchOperation;

    public static CThreadManager instance
    {
      get
      {
        if (m_instance == null)
          m_instance = new CThreadManager();

        return m_instance;
      }
    }

    /// <summary>
    /// When set, it becomes the UI culture of each worker thread started afterwards; threads
    /// already running keep theirs.
    /// </summary>
    public CultureInfo cultureInfo { get; set; }

    /// <summary>
    /// Remove must be given the same delegate that was added, since it is detached from each slot
    /// separately.
    /// </summary>
    public event stringHandler statusMessage
    {
      add
      {
        m_generalOperation.statusMessage += value;
        m_browseOperation.statusMessage += value;
        m_listViewOperation.statusMessage += value;
        m_listViewSubOperation.statusMessage += value;
        m_searchOperation.statusMessage += value;
      }
      remove
      {
        m_generalOperation.statusMessage -= value;
        m_browseOperation.statusMessage -= value;
        m_listViewOperation.statusMessage -= value;
        m_listViewSubOperation.statusMessage -= value;
        m_searchOperation.statusMessage -= value;
      }
    }
    
    public event stringHandler errorMessage
    {
      add
      {
        m_generalOperation.errorMessage += value;
        m_browseOperation.errorMessage += value;
        m_listViewOperation.errorMessage += value;
        m_listViewSubOperation.errorMessage += value;
        m_searchOperation.errorMessage += value;
      }
      remove
      {
        m_generalOperation.errorMessage -= value;
        m_browseOperation.errorMessage -= value;
        m_listViewOperation.errorMessage -= value;
        m_listViewSubOperation.errorMessage -= value;
        m_searchOperation.errorMessage -= value;
      }

    }
    
    public event stringHandler noticeMessage
    {
      add
      {
        m_generalOperation.noticeMessage += value;
        m_browseOperation.noticeMessage += value;
        m_listViewOperation.noticeMessage += value;
        m_listViewSubOperation.noticeMessage += value;
        m_searchOperation.noticeMessage += value;
      }
      remove
      {
        m_generalOperation.noticeMessage -= value;
        m_browseOperation.noticeMessage -= value;
        m_listViewOperation.noticeMessage -= value;
        m_listViewSubOperation.noticeMessage -= value;
        m_searchOperation.noticeMessage -= value;
      }
    }

    public event threadExceptionHandler unhandledException
    {
      add
      {
        m_generalOperation.unhandledException += value;
        m_browseOperation.unhandledException += value;
        m_listViewOperation.unhandledException += value;
        m_listViewSubOperation.unhandledException += value;
        m_searchOperation.unhandledException += value;
      }
      remove
      {
        m_generalOperation.unhandledException -= value;
        m_browseOperation.unhandledException -= value;
        m_listViewOperation.unhandledException -= value;
        m_listViewSubOperation.unhandledException -= value;
        m_searchOperation.unhandledException -= value;
      }
    }

    public void Dispose()
    {
      m_generalOperation.Dispose();
      m_browseOperation.Dispose();
      m_listViewOperation.Dispose();
      m_listViewSubOperation.Dispose();
      m_searchOperation.Dispose();
      // Clearing the static field lets instance create a new manager with new searchers after
      // disposal.
      m_instance = null;
    }
    
    public void contentIndexUpdate(EventHandler deleg)
    {
      m_generalOperation.operation = ThreadedOperation.ContentIndexUpdate;
      m_generalOperation.startOperation(null, deleg);
    }

    /// <summary>
    /// Stops the list, list sub-item and general slots before browsing the tree, and clears the
    /// active filter before the worker starts, because the worker applies the manager's filters to
    /// its searcher when it begins.
    /// </summary>
    public void fetchTreeItems(psItemsHandler deleg)
    {
      m_listViewOperation.checkThreadRunning();
      m_listViewSubOperation.checkThreadRunning();
      m_generalOperation.checkThreadRunning();
      CProductSearchManager.instance.activeFilter = null;
      m_browseOperation.operation = ThreadedOperation.FetchTreeItems;
      m_browseOperation.startOperation(null, deleg);
    }

    public void fetchListItems(ElmeTroSrv.CProductSearchItem psi, psItemsHandler deleg)
    {
      // Only the sub-item and general slots are stopped here; a running browse or search keeps
      // going, and an earlier list fetch is stopped by startOperation itself.
      m_listViewSubOperation.checkThreadRunning();
      m_generalOperation.checkThreadRunning();
      CProductSearchManager.instance.activeFilter = null;
      m_listViewOperation.operation = ThreadedOperation.FetchListItems;
      m_listViewOperation.startOperation(psi, deleg);
    }

    public void fetchListSubItems(ElmeTroSrv.CProductSearchItem psi, psItemsHandler deleg)
    {
      // Nothing else is stopped; only an earlier sub-item fetch in this same slot is replaced.
      m_listViewSubOperation.operation = ThreadedOperation.FetchListSubItems;
      m_listViewSubOperation.startOperation(psi, deleg);
    }

    public void fetchSearchResults(CProductSearchFilter psf, psItemsHandler deleg)
    {
      m_listViewOperation.checkThreadRunning();
      m_listViewSubOperation.checkThreadRunning();
      // Set before starting, because the worker reads the filter through applyFiltersTo as soon as
      // it runs.
      CProductSearchManager.instance.activeFilter = psf;
      m_searchOperation.operation = ThreadedOperation.FetchSearchResults;
      // This psItemsHandler overload starts the parameterless worker, which is where
      // FetchSearchResults is handled.
      m_searchOperation.startOperation(deleg);
    }

    public void loadListPreviewImages(MethodInvoker deleg)
    {
      m_generalOperation.operation = ThreadedOperation.LoadListPreviewImages;
      m_generalOperation.startOperation(deleg);
    }

    /// <summary>
    /// Lets code running on a slot's worker thread use that slot's own searcher; a thread matching
    /// no slot gets the shared CProductSearchManager searcher. A null thread throws
    /// ArgumentNullException.
    /// </summary>
    public ElmeTroSrv.CProductSearch productSearcherByThread(Thread thread)
    {
      if (thread == null)
        throw new ArgumentNullException("thread");

      if (m_generalOperation.thread != null && m_generalOperation.thread.Equals(thread))
        return m_generalOperation.productSearcher;
      
      if (m_browseOperation.thread != null && m_browseOperation.thread.Equals(thread))
        return m_browseOperation.productSearcher;

      if (m_listViewOperation.thread != null && m_listViewOperation.thread.Equals(thread))
        return m_listViewOperation.productSearcher;
      
      if (m_listViewSubOperation.thread != null && m_listViewSubOperation.thread.Equals(thread))
        return m_listViewSubOperation.productSearcher;
      
      if (m_searchOperation.thread != null && m_searchOperation.thread.Equals(thread))
        return m_searchOperation.productSearcher;

      return CProductSearchManager.instance.productSearcher;
    }

    private CThreadManager()
    {
      m_generalOperation = new CThreadOperation(ThreadedOperation.None);
      m_browseOperation = new CThreadOperation(ThreadedOperation.None);
      m_listViewOperation = new CThreadOperation(ThreadedOperation.None);
      m_listViewSubOperation = new CThreadOperation(ThreadedOperation.None);
      m_searchOperation = new CThreadOperation(ThreadedOperation.None);
    }
  }
}
