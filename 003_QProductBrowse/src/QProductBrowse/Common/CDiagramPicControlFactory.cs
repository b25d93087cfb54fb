using System.Collections.Generic;
using System.Windows.Forms;

using ElmeTroSrv;
using QProductBrowse.Interfaces;

namespace QProductBrowse.Common
{
  /// <summary>
  /// Chooses the diagram control for a product item: process diagrams for a product with process
  /// data, otherwise a control that shows no diagram tab.
  /// </summary>
  internal static class CDiagramPicControlFactory
  {
    public static CDiagramPicControl createDiagramPicControl(TabControl tab, IProductItem pi)
    {
      if(pi != null && processesOf(pi).Count > 0)
        return new CProcessDiagramPicControl(tab);

      return new CEmptyDiagramPicControl(tab);
    }

    /// <summary>
    /// The item's processes; when the item carries none, the ones the catalog gives for it.
    /// </summary>
    public static List<processId> processesOf(IProductItem pi)
    {
      return new List<processId>(CProductProcessInfo.processInfoOf(pi.productItem, pi.processInfo.processInfo).processIds);
    }
  }
}
