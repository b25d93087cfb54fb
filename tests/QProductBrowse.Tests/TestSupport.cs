using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using ElmeTroSrv;
using QProductBrowse.Common;
using QProductBrowse.QProductBrowserForm;
using QProductBrowse.QProductBrowserForm.QProductBrowseThreading;
using Xunit;

// The browser keeps its state in statics (settings, searchers, thread manager), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QProductBrowse.Tests
{
    /// <summary>
    /// Shared by the browser's tests: the sample catalog beside the test dll, a browse session set up
    /// as CQproductBrowser.show sets it up before its dialog opens, and an STA UI thread.
    /// </summary>
    static class TestSupport
    {
        public static string catalogFolder
        {
            // The bin folder: the runner may load the test dll from a shadow copy without the catalog.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog"); }
        }

        /// <summary>
        /// Local-source settings for the given part classes (all of them when none are given).
        /// </summary>
        public static CBrowseSettings settings(params partClassId[] pcs)
        {
            var ids = new List<int>();
            foreach (partClassId pc in pcs.Length > 0 ? pcs : (partClassId[])Enum.GetValues(typeof(partClassId)))
                ids.Add((int)pc);
            return new CBrowseSettings(ids, false) { localFolder = catalogFolder };
        }

        /// <summary>
        /// Runs the action on a new STA thread, as a WinForms UI thread, and rethrows what it threw.
        /// </summary>
        public static void onSta(Action action)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null)
                throw new TargetInvocationException(error);
        }
    }

    /// <summary>
    /// One browse session without the dialog: the settings, the service and the shared searcher as
    /// CQproductBrowser.show prepares them, and the thread manager's messages collected. Dispose ends
    /// the worker threads.
    /// </summary>
    class BrowseSession : IDisposable
    {
        public readonly List<string> errors = new List<string>();
        public readonly List<string> notices = new List<string>();
        public readonly List<Exception> exceptions = new List<Exception>();
        public readonly AutoResetEvent messageArrived = new AutoResetEvent(false);

        public BrowseSession(CBrowseSettings settings)
        {
            Type browser = typeof(CQproductBrowser);
            browser.GetField("m_settings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, settings);
            browser.GetMethod("initSrv", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            CProductSearchManager.instance.activeFilter = null;
            CProductSearchManager.instance.commonFilter = settings.contentFilter;
            CQproductBrowser.registerProductSearcher(CProductSearchManager.instance.productSearcher);

            threads = CThreadManager.instance;
            threads.errorMessage += txt => { lock (errors) errors.Add(txt); messageArrived.Set(); };
            threads.noticeMessage += txt => { lock (notices) notices.Add(txt); messageArrived.Set(); };
            threads.statusMessage += txt => { };
            threads.unhandledException += ex => { lock (exceptions) exceptions.Add(ex); messageArrived.Set(); };
        }

        public CThreadManager threads { get; private set; }

        /// <summary>
        /// Starts a fetch and waits for the items it delivers; null when it delivered none in time.
        /// </summary>
        public CProductSearchItem[] fetch(Action<psItemsHandler> start)
        {
            CProductSearchItem[] result = null;
            var done = new ManualResetEvent(false);
            messageArrived.Reset();
            start(items => { result = items; done.Set(); });
            WaitHandle.WaitAny(new WaitHandle[] { done, messageArrived }, 20000);
            Assert.Empty(exceptions);
            return result;
        }

        public void Dispose()
        {
            threads.Dispose();
            CQproductBrowser.unRegisterProductSearcher(CProductSearchManager.instance.productSearcher);
            CProductSearchManager.instance.commonFilter = null;
        }
    }
}
