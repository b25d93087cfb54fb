using System;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

using ElmeTroSrv;
using QProductBrowse.Interfaces;
using QProductBrowse.Common;

namespace QProductProperties
{
    /// <summary>
    /// This class (area) provides the interface to product properties windows. 
	/// Properties are product specific values given by MagiMaster. These properties
	/// are needed to calculate an operation point in the performance diagram of the product.
	/// Another application using this class must be a MagiQpd2 compatible application (i.e. the
	/// Magi Select subprocess with VEN support or MagiQpd2 itself).
	/// Product properties windows requires the MagiMaster GUI (Qpd2Int.dll,MagiQpd2.dll) and MagiQpd2
	/// memory structures (Qpd2Srv.dll,MagiQpd2Srv.dll). They are provided for 32-bit and 64-bit.
	/// 
	/// This implementation can be used by VEN project.
	/// </summary>
	public class CProductProperties {

		/// <summary>
		/// Shows the product properties. The application must provide the pc (part class),
		/// qmd_max_version (qmodel version), familyId, sizeId (must be empty for this call), 
		/// CConnectionSize conSize and CProcessInfo prInfo.
		/// 
		/// Method will update the parameter sizeId and conSize with the selected product-size id.
		/// Calling method knows (implicitly) the font, because the method doesn't return after user action.
		/// MagiMaster s-procedure call will result in new font of application - calling method must reset font.
		/// </summary>
        [Obsolete("Calls WPF View. DEPRECATED! Use controls in BrowserControlLib.WPF.")]
        public static bool familyProperties(
			IWin32Window owner,
			partClassId pcId, short qmdMaxVer, string familyId,
			ref string sizeId, ref CConnectionSize conSize,
			CProcessInfo prInfo,
			bool allowSizeChange, bool hideDiagram=false) {

			if(string.IsNullOrEmpty(familyId)) {
				throw new ArgumentException("Family ID must be given", "familyId");
			}

			// The shared searcher is set to this part class, qmodel version and UI language before
			// the item is built.
			initPs(pcId, qmdMaxVer);

			CProductPropertiesItem ppi = 
				CProductPropertiesItemFactory.createItem(
				pcId, familyId, sizeId, conSize, prInfo);

			// Every exception is logged and shown in a message box, so false means either
			// cancelled or failed.
			try {
                setLng();
				// sizeId and conSize change only when a size is confirmed in the sizes dialog.
				return CProductProperties.showFamily(owner, pcId, ppi, 
					ref sizeId, ref conSize, allowSizeChange, hideDiagram);
			}
			catch(Exception x) {
				CCommonUtils.logException(x);
				System.Windows.Forms.MessageBox.Show(QProductBrowse.Properties.Resources.Msg_UnexpectedError, QProductBrowse.Properties.Resources.DlgTopicMC,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally{
				// Restores the UI culture on every exit path, including errors.
				resetLng();
			}
		}

		/// <summary>
		/// Shows the properties of product size. The application needs to provide the pc (part class),
		/// qmd_max_version (qmodel version), familyId, sizeId (of the selected product) and the connection
		/// size (may be unset). This method should be used if there is no need to sizeId and connection size
		/// is already known.
		/// </summary>
        [Obsolete("Calls WPF View. DEPRECATED! Use controls in BrowserControlLib.WPF.")]
        public static bool sizeProperties(
			IWin32Window owner,
			partClassId pcId, short qmdMaxVer,
			string familyId, string sizeId, CConnectionSize conSize,
			bool hideDiagram = false) {

			if(string.IsNullOrEmpty(sizeId)) {
				throw new ArgumentException("Size ID must be given", "sizeId");
			}

			initPs(pcId, qmdMaxVer);

			// No process info is known for this overload, so the empty instance is passed.
			CProductPropertiesItem ppi = CProductPropertiesItemFactory.createItem(
				pcId, familyId, sizeId, conSize, CProcessInfo.empty);

			return showSizeProperties(owner, ppi, pcId, sizeId, hideDiagram);
		}

		/// <summary>
		/// Shows the properties of product size. The application needs to provide the pc (part class),
		/// qmd_max_version (qmodel version), familyId, sizeId (of the selected product), connection size (may be unset)
		/// and the process info.
		/// </summary>
        [Obsolete("Calls WPF View. DEPRECATED! Use controls in BrowserControlLib.WPF.")]
        public static bool sizeProperties(
			IWin32Window owner,
			partClassId pcId, short qmdMaxVer,
			string familyId, string sizeId, CConnectionSize conSize,
			CProcessInfo prInfo, bool hideDiagram = false) {
			
			if(string.IsNullOrEmpty(sizeId)) {
				throw new ArgumentException("Size ID must be given", "sizeId");
			}

			initPs(pcId, qmdMaxVer);

			CProductPropertiesItem ppi = CProductPropertiesItemFactory.createItem(
				pcId, familyId, sizeId, conSize, prInfo);

			return showSizeProperties(owner, ppi, pcId, sizeId, hideDiagram);
		}
        [Obsolete("Calls WPF View. DEPRECATED! Use controls in BrowserControlLib.WPF.")]
        public static bool ahuProperties(
			IWin32Window owner,
			short qmdMaxVer, string familyId,
			ref string sizeId, ref CConnectionSize conSize,
			CProcessInfo prInfo,
			bool allowSizeChange,
			bool hideDiagram = false) {

			if(string.IsNullOrEmpty(familyId) && string.IsNullOrEmpty(sizeId)) {
				throw new ArgumentException("Family or Size ID must be given");
			}

			initPs(partClassId.PC_AHU, qmdMaxVer);

			CProductPropertiesItem ppi = CProductPropertiesItemFactory.createItem(
				partClassId.PC_AHU, familyId, sizeId, conSize, prInfo);

			try {
                setLng();
				// A family ID takes precedence when both IDs are given.
				if(!string.IsNullOrEmpty(familyId)) {
					return showFamily(owner, partClassId.PC_AHU, ppi, ref sizeId, ref conSize, true, hideDiagram);
				}
				else {
					return showSize(owner, partClassId.PC_AHU, ppi, sizeId, hideDiagram);
				}

			}
			catch(Exception x) {
				CCommonUtils.logException(x);
				System.Windows.Forms.MessageBox.Show(QProductBrowse.Properties.Resources.Msg_UnexpectedError, QProductBrowse.Properties.Resources.DlgTopicMC,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally {
				resetLng();
			}
		}

		/// <summary>
		/// showSize with language switch and error handling
		/// </summary>
		private static bool showSizeProperties(
			IWin32Window owner,
			CProductPropertiesItem ppi,
			partClassId pcId,
			string sizeId, bool hideDiagram) {
			try {
                setLng();
				return showSize(owner, pcId, ppi, sizeId, hideDiagram);
			}
			catch(Exception x) {
				CCommonUtils.logException(x);
				System.Windows.Forms.MessageBox.Show(QProductBrowse.Properties.Resources.Msg_UnexpectedError, QProductBrowse.Properties.Resources.DlgTopicMC,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally {
				resetLng();
			}
		}

		//
		// show familiy of products (sizes) with OK/Cancel option
		// select wanted size in case of size selection option
		//
		private static bool showFamily(
			IWin32Window owner,
			partClassId pcId,
			CProductPropertiesItem ppi,
			ref string sizeId, ref CConnectionSize conSize,
			bool allowSizeChange,
			bool hideDiagram) {

			CProductForm pf = null;
			// With known sizes, the selection dialog is shown; otherwise only the family is
			// displayed.
			if(ppi.sizes.Count > 0) {
				// show all sizes of this family
				pf = new CProductPropertiesSizesForm();
				if(hideDiagram) {
					pf.showDiagram = false;
				}
				CProductPropertiesSizesForm pfs = pf as CProductPropertiesSizesForm;
				bool sizesInited = pfs.init(ppi, allowSizeChange);
				// The dialog is shown only if init succeeded. Here ShowDialog is CProductForm's
				// version, which refuses to open while m_initOk is false.
				if(sizesInited && pfs.ShowDialog() == DialogResult.OK) {
					// fetch selected sizeId and connection size
					CProductSearchItem psi = pfs.selectedSize.productItem;
					pfs.Dispose();
					sizeId = CProductItemUtils.productId(psi);
					// A fresh instance is supplied so the searcher has an object to fill with the
					// chosen size's connection.
					if(conSize == null) {
						conSize = new CConnectionSize();
					}
					CProductSearchManager.instance.productSearcher.getConnectionSizeOf(ref psi, ref conSize);
					return true;
				}
				else {
					pfs.Dispose();
					return false; //no size was selected
				}
			}
			else {
				// display only family - no sizes are known
				pf = new CProductPropertiesForm();
				if(hideDiagram) {
					pf.showDiagram = false;
				}
				if(pf.init(ppi)) {
					// This owner overload is Form's own, so the init check in
					// CProductForm.ShowDialog does not apply. The dialog result is not read.
					pf.ShowDialog(owner);
					pf.Dispose();
				}
				else {
					return false;
				}
				// In the family-only view the result is true whichever button closed the dialog.
				return true;
			}
		}

		//
		// show product size only, selection of other size not possible
		//
		private static bool showSize(
			IWin32Window owner,
			partClassId pcId,
			CProductPropertiesItem ppi,
			string sizeId, bool hideDiagram) {

			CProductPropertiesForm pf = new CProductPropertiesForm();
			if(hideDiagram) {
				pf.showDiagram = false;
			}
			if(pf.init(ppi)) {
				// Returns true after the dialog closes regardless of how it was closed.
				pf.ShowDialog();
				pf.Dispose();
			}
			else {
				return false;
			}
			return true;
		}

		private static void initPs(partClassId pcId, short qmdMaxVer) {
			CProductSearch ps = CProductSearchManager.instance.productSearcher;

			ps.setDataSource(dataSourceIds.MAGIMASTER_GLOBAL);
			ps.setPc(pcId);
			ps.setDescriptionLng((int)QpdSrv.defaultUILanguage());
			ps.setQmodelMaxVersionId(qmdMaxVer);
		}

		/// <summary>
		/// Set the culture (and thus the language) of the ui.
		/// </summary>
		private static void setLng() {
		    string cultureId = CCommonUtils.getLanguageCode(QpdSrv.defaultUILanguage());

            // There is only one saved culture, so setLng and resetLng must be paired and not
            // nested. A nested call would overwrite the outer original.
            m_oldCulture = Thread.CurrentThread.CurrentUICulture;

            // The old culture is saved before the new one is built. If the code is unknown and the
            // constructor throws, resetLng in finally still restores the right culture. Only the
            // UI culture changes; number formatting keeps CurrentCulture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureId);
        }

		private static void resetLng() {
			// reset culture to given old culture
			Thread.CurrentThread.CurrentUICulture = m_oldCulture;
		}


        [Obsolete("Used for localisation without translation services. Is now solved with WPF. Remove this soon.")]
        private static CultureInfo m_oldCulture;
    }
}
