// Stand-in for the maker's BrowserControlLib.CProductView (WinForms product view of the browser):
// a split view with the geometry control on one side and a tab control on the other, whose first
// tab holds the property grid; diagram controls add their own tabs.
using System.Drawing;
using System.Windows.Forms;

namespace BrowserControlLib
{
    public class CProductView : UserControl
    {
        public SplitContainer mainSplit;
        public TabControl tabControl;
        public PropertyGrid propertyGrid;
        public CGeometryControl geometryControl;
        /// <summary>Called when the user asks to maximize the view (double click on the geometry); may be null.</summary>
        public MethodInvoker maximizeDelegate;

        public CProductView()
        {
            mainSplit = new SplitContainer();
            tabControl = new TabControl();
            propertyGrid = new PropertyGrid();
            geometryControl = new CGeometryControl();
            TabPage tpProps = new TabPage("Properties");

            SuspendLayout();
            Size = new Size(800, 600);
            mainSplit.Dock = DockStyle.Fill;
            mainSplit.Name = "mainSplit";
            mainSplit.Size = Size;
            mainSplit.SplitterDistance = 300;
            geometryControl.Dock = DockStyle.Fill;
            geometryControl.Name = "geometryControl";
            geometryControl.DoubleClick += (s, e) => { if (maximizeDelegate != null) maximizeDelegate(); };
            mainSplit.Panel1.Controls.Add(geometryControl);
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.Name = "propertyGrid";
            propertyGrid.ToolbarVisible = false;
            tpProps.Name = "m_tabPageProperties";
            tpProps.Controls.Add(propertyGrid);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Name = "tabControl";
            tabControl.Controls.Add(tpProps);
            mainSplit.Panel2.Controls.Add(tabControl);
            Controls.Add(mainSplit);
            ResumeLayout(false);
        }
    }
}
