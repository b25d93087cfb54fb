using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using BrowserControlLib;
using QProductBrowse.Interfaces;


namespace QProductBrowse.Common
{
    /// <summary>
    /// Shows the selected product's properties in the view's property grid and its diagram on the
    /// view's tab control, keeping one diagram control alive for as long as it can display the
    /// selected items.
    /// </summary>
    class CProductTabControl : IPresentationControl
    {
        private CProductView m_prView = null;
        private CDiagramPicControl m_diagrCtrl = null;

        /// <summary>
        /// Initialize new CProductTabControl
        /// </summary>
        /// <param name="pv">Product View which should be populated by diagra picture and product properties</param>
        public CProductTabControl(CProductView pv)
        {
            m_prView = pv;
            m_diagrCtrl = null;
        }

        /// <summary>
        /// Display new product:
        ///     1.: Load properties for new product
        ///     2.: If current diagram tab isn't capable of displaying input product, change diagram tab
        ///     3.: Dislpay input product's diagram
        /// </summary>
        /// <param name="pi">Selected product</param>
        public void display(IProductItem pi)
        {
            QProductProperties.CPropertyProduct pp = new QProductProperties.CPropertyProduct();
            ElmeTroSrv.CProductSearchItem psi = pi.productItem;

            // The product searcher is looked up per thread, so display must run on a thread the
            // thread manager has registered; with no searcher the grid is still shown, only empty.
            ElmeTroSrv.CProductSearch qps = QProductBrowserForm.QProductBrowseThreading.CThreadManager.instance.productSearcherByThread(Thread.CurrentThread);

            // Starts as an empty array so that a failed property query leaves nothing behind to
            // add.
            ElmeTroSrv.CPropertyItem[] pProps = new ElmeTroSrv.CPropertyItem[0];
            if (qps != null && qps.getProductPropertiesInfo(ref psi, ref pProps))
            {
                List<ElmeTroSrv.CPropertyItem> ppi = new List<ElmeTroSrv.CPropertyItem>(pProps);
                pp.addProperties(ppi);
            }
            m_prView.propertyGrid.SelectedObject = pp;

            // The diagram control is reused while it supports the new item; otherwise the old one
            // is disposed before a new one is created on the same tab control.
            if (m_diagrCtrl == null || !m_diagrCtrl.supportsItem(pi))
            {
                if (m_diagrCtrl != null)
                {
                    m_diagrCtrl.Dispose();
                }
                
                m_diagrCtrl = CDiagramPicControlFactory.createDiagramPicControl(m_prView.tabControl, pi);
            }
            m_diagrCtrl.display(pi);
            ((Control)m_prView).Visible = true;
        }

        /// <summary>
        /// Reset display area
        /// </summary>
        public void reset()
        {
            // Before the first display no diagram control exists, so only the property grid is
            // cleared.
            if (m_diagrCtrl != null)
            {
                m_diagrCtrl.reset();
            }
            m_prView.propertyGrid.SelectedObject = null;
        }
    }
}
