using System;
using System.Collections.Generic;

namespace QProductBrowse.QProductBrowserForm.QProductBrowseThreading
{
  internal static class CListThreadingExtensionMethods
  {
    /// <summary>
    /// Sort errors are swallowed, so after an abort the list may be left partly sorted.
    /// </summary>
    public static void threadAbortSafeSort<T>(this List<T> list)
    {
      try
      {
        list.Sort();
      }
      catch (InvalidOperationException)
      { // hides exception thrown every time thread is aborted
      }
    }

    public static void threadAbortSafeSort<T>(this List<T> list, Comparison<T> comparison)
    {
      try
      {
        list.Sort(comparison);
      }
      catch (InvalidOperationException)
      { // hides exception thrown every time thread is aborted
      }        
    }

    public static void threadAbortSafeSort<T>(this List<T> list, IComparer<T> comparer)
    {
      try
      {
        list.Sort(comparer);
      }
      catch (InvalidOperationException)
      { // hides exception thrown every time thread is aborted
      }        
    }

    public static void threadAbortSafeSort<T>(this List<T> list, int index, int count, IComparer<T> comparer)
    {
      try
      {
        list.Sort(index, count, comparer);
      }
      catch (InvalidOperationException)
      { // hides exception thrown every time thread is aborted
      }        
    }
  }
}
