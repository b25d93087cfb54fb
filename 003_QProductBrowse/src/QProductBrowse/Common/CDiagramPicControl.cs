/*
 * Base class for presentation controls that show a product item's diagrams on pages of a
 * TabControl shared with other content. The constructor builds one CDiagramInfoField, sends its
 * diagram clicks to processDiagramClick, redraws through updateDiagram when it is resized, and
 * listens to the tab control's Selected event. Diagram pages are recognised only by a Name
 * containing TAB_NAME_PREFIX, which is how clearTabs and diagramTabCount tell them from other
 * pages. Subclasses supply display, supportsItem and updateDiagram, and may override the click and
 * tab handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QProductBrowse.Interfaces;
using BrowserControlLib;
using ElmeTroSrv;
using QProductBrowse.Common;

namespace QProductBrowse.Common
{
  /// <summary>
  /// Abstract IPresentationControl implementation for diagram pictures.
  /// </summary>
  internal abstract class CDiagramPicControl : IPresentationControl, IDisposable
  {
    #region private and protected fiels

    /// <summary>
    /// Any TabPage whose Name contains this text, anywhere in it, counts as a diagram page.
    /// </summary>
    protected const string TAB_NAME_PREFIX = "m_tabPageDiagram";

    protected CDiagram    m_dgr;
    protected CDiagramInfoField m_infoField;
    protected TabControl  m_tab;
    /// <summary>
    /// True only while reset is clearing the diagram tabs and the info field.
    /// </summary>
    protected bool        m_selfChange;
    protected bool        m_diagramTabSelected;

    #endregion

    #region IPresentationControl methods

    /// <summary>
    /// Displays diagrams of given product item.
    /// </summary>
    /// <param name="pi">IProductItem to be displayed.</param>
    public abstract void display(IProductItem pi);

    /// <summary>
    /// Checks if given product item is supported.
    /// </summary>
    /// <param name="pi">IProductItem to be checked.</param>
    /// <returns>True, if diagram infointerface is supported.</returns>
    public abstract bool supportsItem(IProductItem pi);

    #endregion

    public CDiagramPicControl(TabControl tab)
    {
      m_tab = tab;
      m_infoField = new CDiagramInfoField();
      m_infoField.SuspendLayout();
      m_infoField.Dock = DockStyle.Fill;
      m_infoField.Location = new System.Drawing.Point(6, 6);
      m_infoField.Name = "m_diagnfoField";
      m_infoField.TabIndex = 0;
      m_infoField.ResumeLayout();
      m_infoField.diagramClicked += new diagramPictureClickedDelegate(onInfoFieldDiagClick);
      m_infoField.SizeChanged += new EventHandler(onInfoFieldSizeChange);
      m_tab.Selected += new TabControlEventHandler(onTabSelected);
      m_diagramTabSelected = true;
    }

    public void Dispose()
    {
      // A new delegate for the same method and target compares equal, so this detaches the handler
      // added in the constructor; the info field's handlers stay attached.
      m_tab.Selected -= new TabControlEventHandler(onTabSelected);
    }

    public CDiagramInfoField infoField
    {
      get { return m_infoField; }
    }

    /// <summary>
    /// Resets the embedded control.
    /// </summary>
    public virtual void reset()
    {
      m_selfChange = true;
      clearTabs(true);
      m_infoField.reset();
      m_selfChange = false;
      m_diagramTabSelected = true;
    }

    #region event handlers for m_infoField events

    protected virtual void onInfoFieldDiagClick(object sender, MouseEventArgs e)
    {
      //default action
      processDiagramClick(e.X, e.Y);
    }

    protected virtual void onInfoFieldSizeChange(object sender, EventArgs e)
    {
      // SelectedTab can be null, which isDiagramTab treats as not a diagram page, so no redraw
      // happens then.
      if(isDiagramTab(m_tab.SelectedTab))
        updateDiagram();
    }

    #endregion

    #region event handlers for controls

    protected virtual void onTabSelected(object sender, TabControlEventArgs e)
    {
      //default action
    }

    #endregion

    protected abstract void updateDiagram();

    #region utility

    protected virtual void processDiagramClick(int x, int y)
    {
      //default action
    }

    /// <summary>
    /// Returns -1 without a tab control. With remove false it empties the diagram pages and returns
    /// the lowest index among them, or the page count if there are none; with remove true it also
    /// removes them and returns the number of pages left. Example: pages [Info, Diagram A, Diagram
    /// B] give 1 either way.
    /// </summary>
    protected int clearTabs(bool remove)
    {
      if(m_tab == null)
        return -1;

      int index = m_tab.Controls.Count;

      // Pages are collected first because removing them from Controls inside the foreach would
      // change the collection being enumerated.
      List<Control> tabsToBeRemoved = new List<Control>();

      foreach(Control c in m_tab.Controls)
      {
        if(isDiagramTab(c as TabPage))
        {
          tabsToBeRemoved.Add(c);

          if(m_tab.Controls.IndexOf(c) < index)
            index = m_tab.Controls.IndexOf(c);
        }
      }

      foreach(Control c in tabsToBeRemoved)
      {
        //clear the tab
        c.Controls.Clear();
        //remove it, if desired
        if(remove)
          m_tab.Controls.Remove(c);
      }

      return (remove) ? m_tab.Controls.Count : index;
    }

    protected int diagramTabCount()
    {
      if(m_tab == null)
        return 0;

      int retVal = 0;

      foreach(Control c in m_tab.Controls)
      {
        if(isDiagramTab(c as TabPage))
          retVal++;
      }

      return retVal;
    }

    protected bool isDiagramTab(TabPage tp)
    {
      return tp != null && tp.Name.Contains(TAB_NAME_PREFIX);
    }

    #endregion
  }
}
