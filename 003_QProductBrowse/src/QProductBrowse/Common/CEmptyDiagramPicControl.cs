using QProductBrowse.Interfaces;
using System.Windows.Forms;

namespace QProductBrowse.Common
{
  /// <summary>
  /// Diagram control of a product without process data: it shows no diagram tab.
  /// </summary>
  internal class CEmptyDiagramPicControl : CDiagramPicControl
  {
    public CEmptyDiagramPicControl(TabControl tab) : base(tab)
    {
    }

    public override void display(IProductItem pi)
    {
      reset();
    }

    public override bool supportsItem(IProductItem pi)
    {
      return CDiagramPicControlFactory.processesOf(pi).Count == 0;
    }

    protected override void updateDiagram()
    {
    }
  }
}
