using System;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;
using QProductBrowse.SrcProperties;
using QProductBrowse.SrcProperties.ViewModels;
using ElmeTroSrv;
using System.Windows.Controls;
using BrowserControlLib.WPF;
using BrowserControlLib.WPF.ViewModels;

namespace QProductProperties
{
    /// <summary>
    /// Show a dialog with the properties for a given product. To be used by
    /// 'other' software applications (e.g. VEN)
    /// </summary>
    public class HostedProductProperties
    {
        #region Class implementation ...................................................

        /// <summary>
        /// Copy the values which influence the ProductProperties control (like units etc)
        /// for the way they are used for VEN (without MagiMaster access etc.)
        /// </summary>
        static HostedProductProperties()
        {
            // This runs once per process and stays subscribed for its lifetime. The handler casts
            // the sender, so the event must be raised by a ProductDataInputVM.
            ProductDataInputVM.AlternativeFlowInUseChanged += (sender, args) =>
            {
                AlternativeAirFlowUnitUsed = ((ProductDataInputVM)sender).AlternativeFlowInUse;
            };
        }



        public HostedProductProperties()
        {
            m_uc = new ProductPropertiesUC();
            propertyControl = m_uc;
            // The geometry view wraps the control embedded in m_uc, so m_uc must be created first.
            m_geometryViewCtrl = new CGeometryViewControl(m_uc.Product3DGeometry.GeometryControl);
            m_propertiesVM = new ProductPropertiesVM();
            m_uc.DataContext = m_propertiesVM;
        }

        public short qmdMaxVersion { get; set; }


        /// <summary>
        /// User control which must be set somewhere, but used internally only
        /// </summary>
        public UserControl propertyControl { get; private set; }

        /// <summary>
        /// The product whose properties are currently displayed
        /// </summary>
        public IProductItem currentProduct { get; private set; }


        /// <summary>
		/// Get or set the flag if the alternative air flow unit is used (l/s, instead of m³/s)
		/// </summary>
        public static bool AlternativeAirFlowUnitUsed { get; set; }


        /// <summary>
		/// Refresh the currently displayed properties
		/// </summary>
        public void refreshProperties()
        {
            // currentProduct is null until setProperties has run. The cast throws if the product
            // does not implement IProductPropertiesItem.
            m_propertiesVM.init((IProductPropertiesItem)currentProduct, false);
        }

        /// <summary>
		/// Reset (clear current) product properties and image. Needed because singleton of image control
		/// cache isn't cleared and item itself neither.
		/// </summary>
        public void resetProperties()
        {
            m_propertiesVM.init();
            m_geometryViewCtrl.reset();
        }

        /// <summary>
		/// Set the product to be displayed
		/// </summary>
		/// <param name="pcId">Part class (required)</param>
		/// <param name="familyId">Product family (may be omitted)</param>
		/// <param name="sizeId">Product size (may be omitted)</param>
		/// <param name="conSize">Connection size (may be omitted)</param>
		/// <param name="staticImage">Image to be displayed instead of geometry (may be omitted or null). Used with AHU configuration.</param>
		public bool setProperties(
			partClassId pcId,
			string familyId, string sizeId,
			CConnectionSize conSize, System.Drawing.Image staticImage = null)
        {
            // At least one of family or size ID is required; the part class alone is rejected.
            if(string.IsNullOrEmpty(familyId) && string.IsNullOrEmpty(sizeId))
                throw new ArgumentException("Family or size ID must be given");

            // This configures the shared searcher singleton before the item is created.
            // qmdMaxVersion is read here, so it must be set beforehand.
            initPs(pcId, qmdMaxVersion);
            CProductPropertiesItem ppi = CProductPropertiesItemFactory.createItem(
                pcId, familyId, sizeId, conSize, null
                );

            // Stored before display so that refreshProperties works on the same item.
            currentProduct = ppi;

            // Always returns true; failures surface as exceptions.
            return setProperties(ppi, staticImage);
        }

        /// <summary>
		/// Show standalone product properties dialog. Used by other applications
		/// </summary>
		public static void showProperties(
			partClassId pcId,
			string familyId, string sizeId,
			CConnectionSize conSize,
			short qmdMaxVer) {

			HostedProductProperties hpp = new HostedProductProperties();
			// This must be set before setProperties, because initPs reads it there.
			hpp.qmdMaxVersion = qmdMaxVer;

            hpp.setProperties(pcId, familyId, sizeId, conSize);
			PropertiesHost ph = new PropertiesHost(hpp.propertyControl);
			// Modal; returns only when the host dialog is closed.
			ph.ShowDialog();
		}

		//
		// Private
        //
        private bool setProperties(CProductPropertiesItem ppi, System.Drawing.Image staticImage)
        {
            m_propertiesVM.init(ppi, true);
            m_geometryViewCtrl.display(ppi, staticImage);
            return true;
        }

        private static void initPs(partClassId pcId, short qmdMaxVer)
        {
            CProductSearch ps = CProductSearchManager.instance.productSearcher;

            ps.setDataSource(dataSourceIds.MAGIMASTER_GLOBAL);
            ps.setPc(pcId);
            ps.setDescriptionLng((int)QpdSrv.defaultUILanguage());
            ps.setQmodelMaxVersionId(qmdMaxVer);
        }

        private ProductPropertiesUC m_uc;

        /// <summary>
        /// View model needed to set product properties for WPF
        /// </summary>
        private ProductPropertiesVM m_propertiesVM;

        /// <summary>
        /// Handles geometry view of the given product
        /// </summary>
        private CGeometryViewControl m_geometryViewCtrl;

        #endregion Class implementation .................................................

    } // end of class HostedProductProperties
} // end of namespace QProductProperties
