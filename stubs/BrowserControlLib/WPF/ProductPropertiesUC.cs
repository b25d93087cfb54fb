// Stand-in for the maker's WPF control BrowserControlLib.WPF.ProductPropertiesUC: a plain WPF UserControl
// that hosts the WinForms geometry control of the product (WPF does not run here; this only compiles).
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace BrowserControlLib.WPF
{
    public class ProductPropertiesUC : UserControl
    {
        public class CProduct3DGeometry
        {
            public CGeometryControl GeometryControl { get; private set; }

            internal CProduct3DGeometry()
            {
                GeometryControl = new CGeometryControl();
            }
        }

        public ProductPropertiesUC()
        {
            Product3DGeometry = new CProduct3DGeometry();
            Content = new WindowsFormsHost() { Child = Product3DGeometry.GeometryControl };
        }

        public CProduct3DGeometry Product3DGeometry { get; private set; }
    }
}
