using System;
using System.Collections.Generic;
using QProductBrowse.Common;
using ElmeTroSrv;
using BrowserControlLib;
using QProductBrowse.Interfaces;
using QProductBrowse.QProductBrowserForm;
using ZalroRex.Lib;
using System.Windows.Forms;
using ZalroRex.Lib.Classes;

namespace QProductBrowse {
	/// <summary>
	/// Static entry point for the modal product browser. Holds the settings of the current dialog
	/// and the product searchers that must follow them.
	/// </summary>
	public static class CQproductBrowser {

		/// <summary>
		/// Order matters here: the filters are set and the searcher is registered before the dialog
		/// opens, so it already carries the data source, part classes and language. It is
		/// unregistered only after the modal dialog returns.
		/// </summary>
		public static bool show( CBrowseSettings settings) {

			m_settings = settings;

			// The service must be initialised before the searcher is registered and the dialog
			// factory runs, because initSrv may fill in the local folder, web folder and useCloud
			// in the settings that the searcher takes and the dialog then shows.
			initSrv();

			CProductSearchManager.instance.activeFilter = null;
			CProductSearchManager.instance.commonFilter = m_settings.contentFilter;
			registerProductSearcher( CProductSearchManager.instance.productSearcher);
			
			var browser = CBrowserDialogFactory.createBrowserDialog();
			browser.settingsUpdated += onSettingsChange;
			var result = browser.showDialog( settings);
			unRegisterProductSearcher(CProductSearchManager.instance.productSearcher);
			return result;
		} //show

		/// <summary>
		/// The out values are always returned empty and false, whatever the user picks in the
		/// dialog.
		/// </summary>
		public static bool show( CBrowseSettings settings, out string product, out bool familySelected) {

			product = "";
			familySelected = false;

			return show( settings);
		} //show


        /**
		 * Sets ventilation process units 
		 * corresponding to values in measure.xml
		 **/
		public static void setVentilationPresentationUnits(unitId qvUnit, unitId dpUnit, unitId veUnit) {
			CProcessPresentation.setVentilationPresentationUnits( qvUnit, dpUnit, veUnit);
		} // setVentilationPresentationUnits
		/**
		 * Sets piping process units 
		 * corresponding to values in measure.xml
		 **/
		public static void setPipingPresentationUnits(unitId qvUnit, unitId dpUnit, unitId veUnit) {
			CProcessPresentation.setPipingPresentationUnits( qvUnit, dpUnit, veUnit);
		} // setPipingPresentationUnits

        /// <param name="massUnit">mass unit identified in mesure.xml</param>
        /// <param name="powerUnit">power unit identified in measure.xml</param>
        /// <param name="tempUnit">temperature unit identified in measure.xml</param>
        /// <param name="volUnit">volume unit identified in measure.xml</param>
        public static void setRadiatorPresentationUnits(unitId massUnit, unitId powerUnit, unitId tempUnit, unitId volUnit) {
            CProcessPresentation.setRadiatorPresentationUnits(massUnit, powerUnit, tempUnit, volUnit);
        }//setRadiatorPresentationUnits

		// impelmentation
        #region implementation

        static private QProductBrowserForm.CConcreteProductItemFactory m_prItemFactory = 
            new QProductBrowserForm.CConcreteProductItemFactory();
		/**
		 * Returns product item factory.
		 **/
        static internal IProductItemFactory prItemFactory {
			get { return m_prItemFactory; }
		} //prItemFactory

		/// <summary>
		/// Shared by all calls. Each call to show replaces it, so only one browse session can run
		/// at a time.
		/// </summary>
		static private CBrowseSettings m_settings;

		static private List<CProductSearch> m_psList = new List<CProductSearch>();
        /// <summary>
        /// The searcher is brought in line with the current settings as soon as it is registered.
        /// m_settings must already be set at this point.
        /// </summary>
        static internal void registerProductSearcher(CProductSearch ps) {
			m_psList.Add( ps);

			updatePs( ps);
		} //registerProductSearcher
        static internal void unRegisterProductSearcher(CProductSearch ps) {
			m_psList.Remove( ps);
		} //unRegisterProductSearcher

		/// <summary>
		/// An empty content folder from the service means it has never been initialised. On later
		/// calls, settings left empty are filled in from the service instead of being reset, so an
		/// earlier cloud or local choice stays active.
		/// </summary>
		static void initSrv() {

			var contentFolder = string.Empty;
			QpdSrv.getContentFolder( ref contentFolder);

			// first call to init
			if( string.IsNullOrEmpty( contentFolder)) {
				// if no local path is given in the settings, use the startup path and enable the cloud data source
				if( string.IsNullOrEmpty( m_settings.localFolder)) {
					// This changes the caller's settings object: the startup folder becomes the
					// local folder and cloud data is switched on.
					m_settings.localFolder = Application.StartupPath;
					m_settings.useCloud = true;
				}
				QpdSrv.init(Application.StartupPath, m_settings.localFolder, m_settings.webFolder);
			}
			// not the first call
			else {
				// if no local path is given, use the existing srv setting
				// (meaning that the active fetching method is not changed
				//  regardless of the setting "m_settings.useCloud)"
				if( string.IsNullOrEmpty( m_settings.localFolder)) {
					string s = "";
					QpdSrv.getContentFolder(ref s);
					m_settings.localFolder = s;
				}
				else {
					QpdSrv.setContentFolder( m_settings.localFolder);
				}

				// if no web path, use the existing web setting
				if( string.IsNullOrEmpty( m_settings.webFolder)) {
					string s = "";
					QpdSrv.getWebAddress(ref s);
					m_settings.webFolder = s;
				}
				else { 
					QpdSrv.setWebAddress( m_settings.webFolder);
				}

			}
		} //initSrv

		/// <summary>
		/// Pushes the whole current settings object into one searcher. It is run again for every
		/// registered searcher whenever the dialog reports a settings change.
		/// </summary>
		static void updatePs( CProductSearch ps) {
			if ( m_settings.useCloud) {
				ps.setDataSource( dataSourceIds.cloud);
			}
			else {
				ps.setDataSource( dataSourceIds.local);
			}

			// We must take the specific form of the data sent by the client

			// product class id search filter
			var partClasses = new List<partClassId>();
			foreach( var pc in m_settings.partClassIds) {
				// Each raw part class value from the settings is cast to partClassId one by one,
				// because the searcher takes an array of that type.
				partClasses.Add( (partClassId)pc);
			}
			ps.setPcs( partClasses.ToArray());

			ps.setMarketArea( m_settings.marketArea);

			// We must take the specific form of language id.
			ps.setDescriptionLng( (int)m_settings.languageId);

			ps.setApplicationSymbol( m_settings.applicationSymbol);

			ps.setQmodelMaxVersionId( m_settings.qmdMaxVersionId);
		} //updatePs

		static void onSettingsChange() {
			// The content folder is reset only when the local folder has really changed.
			// m_localFolder starts as null, so the first settings change always sets the folder.
			if( m_localFolder != m_settings.localFolder) {
				QpdSrv.setContentFolder( m_settings.localFolder);
				m_localFolder = m_settings.localFolder;
			}

			foreach( var ps in m_psList) {
				updatePs( ps);
			}
		} //onSettingsChange
		static private string m_localFolder;

        #region telemetry
        /// <summary>
        /// Telemetry is set up once per AppDomain, the first time this class is used. It is closed
        /// when the process exits, not when the dialog closes.
        /// </summary>
        static CQproductBrowser() {
            // Init the telemetry lib
            ZalroRexClient.Initialize(
                "00000000-0000-0000-0000-000000000000", ZalroRex.Lib.Server.Azure,
                ZalroRexEnabler.FromRegistry(
                    mainRegistryKey: CCommonUtils.mainRegistryKey(),
                    telemetryRegistryValue: CCommonUtils.telemetrySwRegistryValue(),
                    useBSLA: true));

            // Close the telemetry lib on program close
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => {
                ZalroRexClient.Close();
            };
        }
        #endregion

        #endregion
	} // CQproductBrowser
}
