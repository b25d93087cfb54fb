// Stand-in for the maker's BrowserControlLib.CGeometryControl (the 3D geometry view): shows a
// product's rendered geometry image, scaled to fit, on the geometry background colour.
using System.Drawing;
using System.Windows.Forms;

namespace BrowserControlLib
{
    public class CGeometryControl : PictureBox
    {
        public CGeometryControl()
        {
            BackColor = gmBackgroundColor();
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>Background colour of rendered geometry.</summary>
        public static Color gmBackgroundColor()
        {
            return Color.FromArgb(230, 234, 240);
        }
    }
}
