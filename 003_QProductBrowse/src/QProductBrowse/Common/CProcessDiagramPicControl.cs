using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElmeTroSrv;
using QProductBrowse.Interfaces;

namespace QProductBrowse.Common
{
  /// <summary>
  /// Diagram control of a product with process data: one diagram tab per process, showing the
  /// process's diagram with its operating point. A click on the diagram moves the operating point
  /// to the clicked flow.
  /// </summary>
  internal class CProcessDiagramPicControl : CDiagramPicControl
  {
    private IProductItem m_item;
    /// <summary>
    /// Flow of each process's operating point in l/s; 0 stands for the nominal flow.
    /// </summary>
    private Dictionary<processId, float> m_flows = new Dictionary<processId, float>();
    private Size m_diagramSz;

    public CProcessDiagramPicControl(TabControl tab) : base(tab)
    {
    }

    public override bool supportsItem(IProductItem pi)
    {
      return CDiagramPicControlFactory.processesOf(pi).Count > 0;
    }

    /// <summary>
    /// Replaces the diagram tabs with one per process of the item, at the nominal flow. The first
    /// diagram tab is selected when a diagram tab was selected before.
    /// </summary>
    public override void display(IProductItem pi)
    {
      bool diagramTabSelected = m_diagramTabSelected;
      reset();
      m_item = pi;
      m_flows.Clear();

      m_selfChange = true;
      TabPage first = null;
      foreach(processId pr in CDiagramPicControlFactory.processesOf(pi))
      {
        m_flows[pr] = 0;
        TabPage tp = new TabPage(CCommonUtils.localizedProcessName(pr));
        tp.Name = TAB_NAME_PREFIX + (int)pr;
        tp.Tag = pr;
        tp.Padding = new Padding(6);
        m_tab.TabPages.Add(tp);
        if(first == null)
          first = tp;
      }
      if(first != null)
      {
        first.Controls.Add(m_infoField);
        if(diagramTabSelected)
          m_tab.SelectedTab = first;
      }
      m_selfChange = false;
      m_diagramTabSelected = isDiagramTab(m_tab.SelectedTab);

      updateDiagram();
    }

    public override void reset()
    {
      base.reset();
      m_item = null;
      m_dgr = null;
    }

    /// <summary>
    /// The info field moves to the selected diagram tab and shows that process.
    /// </summary>
    protected override void onTabSelected(object sender, TabControlEventArgs e)
    {
      if(m_selfChange)
        return;

      m_diagramTabSelected = isDiagramTab(e.TabPage);
      if(!m_diagramTabSelected)
        return;

      if(m_infoField.Parent != e.TabPage)
        e.TabPage.Controls.Add(m_infoField);
      updateDiagram();
    }

    /// <summary>
    /// Solves the operating point of the selected tab's process and draws its diagram at the info
    /// field's size.
    /// </summary>
    protected override void updateDiagram()
    {
      TabPage tp = m_infoField.Parent as TabPage;
      if(m_item == null || !isDiagramTab(tp))
        return;

      processId pr = (processId)tp.Tag;
      CProductSearch ps = CProductSearchManager.instance.productSearcher;
      CProductSearchItem psi = m_item.productItem;
      float qv = m_flows[pr], dp = 0, ve = 0, adj = 0, lpA = 0;

      if(ps.getOperationPoint(ref psi, pr, ref qv, ref dp, ref ve, ref adj, ref lpA, false))
      {
        m_infoField.Text = string.Format("{0}: qv {1:F1} l/s, dp {2:F0} Pa, v {3:F2} m/s, LpA {4:F0} dB(A)",
          CCommonUtils.localizedProcessName(pr), qv, dp, ve, lpA);
      }
      else
      {
        m_infoField.Text = CCommonUtils.localizedProcessName(pr);
      }

      m_diagramSz = m_infoField.diagramSize;
      if(m_diagramSz.Width <= 0 || m_diagramSz.Height <= 0)
        return;

      CDiagram dgr = null;
      Image img = null;
      if(ps.getTechDiagram(ref psi, pr, qv, dp, ref dgr, ref img, m_diagramSz))
      {
        m_dgr = dgr;
        m_infoField.diagramImage = img;
      }
    }

    /// <summary>
    /// The clicked column of the diagram becomes the process's flow.
    /// </summary>
    protected override void processDiagramClick(int x, int y)
    {
      TabPage tp = m_infoField.Parent as TabPage;
      if(m_dgr == null || !isDiagramTab(tp))
        return;

      m_flows[(processId)tp.Tag] = m_dgr.flowAt(x, m_diagramSz);
      updateDiagram();
    }
  }
}
