using System.Drawing;
using System.IO;

using BrowserControlLib;
using ElmeTroSrv;
using QProductBrowse.Interfaces;
using QProductBrowse.Properties;
using Qdraw;

namespace QProductBrowse.Common
{
    /// <summary>
    /// Shows a product's rendered geometry in a geometry control, or a given image instead.
    /// </summary>
    class CGeometryViewControl : IPresentationControl
    {
        private CGeometryControl m_gmControl;

        public CGeometryViewControl(CGeometryControl gmControl)
        {
            m_gmControl = gmControl;
        }

        public void display(IProductItem pi)
        {
            display(pi, null);
        }

        /// <summary>
        /// Shows img; when it is null, the product's geometry rendered at the control's size, or the
        /// no-preview picture when the product has no geometry.
        /// </summary>
        public void display(IProductItem pi, Image img)
        {
            if (img == null)
            {
                img = renderGeometry(pi.productItem);
            }
            m_gmControl.Image = img ?? images.no_preview_available;
        }

        public void reset()
        {
            m_gmControl.Image = null;
        }

        private Image renderGeometry(CProductSearchItem psi)
        {
            C3dGeometry geom = new C3dGeometry();
            CProductSearch ps = CProductSearchManager.instance.productSearcher;
            if (psi == null || !ps.getProductGeometry(ref psi, ref geom))
            {
                return null;
            }

            // Before the control is laid out its size may be empty; a default size is rendered then.
            Size sz = m_gmControl.ClientSize;
            if (sz.Width <= 0 || sz.Height <= 0)
            {
                sz = new Size(300, 300);
            }

            Color c = CGeometryControl.gmBackgroundColor();
            geom.setRenderBkgColor(c.R, c.G, c.B);
            MemoryStream m = new MemoryStream();
            if (!geom.drawPng(ref m, (short)sz.Width, (short)sz.Height))
            {
                return null;
            }
            return Image.FromStream(m);
        }
    }
}
