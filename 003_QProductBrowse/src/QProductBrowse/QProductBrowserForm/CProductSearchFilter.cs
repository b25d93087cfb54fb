/*
 * Holds the product search criteria entered in the browser and turns them into filters on a
 * CProductSearch. The indexer encodes each criterion as a string, with most numeric ones prefixed
 * by a unit id taken from CUnits.current when reset runs. applyTo passes every non-empty string to
 * addFilter, and quick text replaces the code and description criteria when present.
 */
using System;
using ElmeTroSrv;
using QProductBrowse.Common;
using CUnits = QProductBrowse.Common.CUnits;

namespace QProductBrowse.QProductBrowserForm {

	internal class CProductSearchFilter {

		/// <summary>
		/// The attribute filter must exist before reset runs, because reset also resets it.
		/// </summary>
		public CProductSearchFilter() {
			attributeFilter = new CAttributeFilter();
			reset();
		} //constructor

		/// <summary>
		/// The chained default constructor resets every field first, so only the given text differs
		/// from an empty filter.
		/// </summary>
		public CProductSearchFilter( string quickTxt) :
			this() {

			quickText = quickTxt;
		} //constructor

		public CProductSearchFilter( string pcode, string dsc) :
			this() {
			code = pcode;
			description = dsc;
		} 

		public double airLpA { get; set; }
		public CAttributeFilter attributeFilter { get; private set; }
		public string code { get; set; }
		public System.Drawing.Size connectionSize { get; set; }
		public string description { get; set; }
		public double dpMaxAir { get; set; }
		public double dpMaxLiq { get; set; }
		public double dpMinAir { get; set; }
		public double dpMinLiq { get; set; }
		public double flowAir { get; set; }
		public double flowLiq { get; set; }
		public double ipNumber { get; set; }
		public double ipCmpMode { get; set; }
		public double height { get; set; }
		public InstallationTypes installation { get; set; }
		public bool isAdjustable { get; set; }
		public double length { get; set; }
		public string manufacturer { get; set; }
		public string quickText { get; set; }

		/// <summary>
		/// The filter counts as empty only when all text fields are null or empty, the numeric
		/// criteria are zero, length and height are not positive, nothing is adjustable, and the
		/// attribute filter is empty too.
		/// </summary>
		public bool empty {
			get {
				bool retVal =
					string.IsNullOrEmpty(this.code) &&
					string.IsNullOrEmpty(this.description) &&
					string.IsNullOrEmpty(this.quickText) &&
					string.IsNullOrEmpty(this.manufacturer) &&
					this.flowAir == 0 &&
					this.flowLiq == 0 &&
					this.ipNumber == 0 &&
					this.dpMinAir == 0 &&
					this.dpMaxAir == 0 &&
					this.dpMinLiq == 0 &&
					this.dpMaxLiq == 0 &&
					this.airLpA == 0 &&
					this.installation == InstallationTypes.None &&
					!this.isAdjustable &&
					this.connectionSize.IsEmpty &&
					this.length <= 0 &&
					this.height <= 0 &&
					this.attributeFilter.empty;

				return retVal;
			}
		}

		static public int maxResultsDb {
			get { return 5000; }
		} //maxResultsDb

		static public int maxResultsUI {
			get { return 300; }
		} //maxResultsUI

		/// <summary>
		/// A criterion with no case here, such as PP_WIDTH or DI_DIAL_ALGORITHM, yields "". applyTo
		/// then never adds it.
		/// </summary>
		public string this[searchCriteriaId criteria] {
			get {
				switch ( criteria)
				{
					case searchCriteriaId.N_CODE:
						return this.code;
					case searchCriteriaId.N_DESC:
						return this.description;
					case searchCriteriaId.QK:
						return this.quickText;
					case searchCriteriaId.C_MANUFACTURER:
						return manufacturer;
					case searchCriteriaId.QR_QV:
						return flowCriteriaAsString( true);
					case searchCriteriaId.QR_DP:
						return dpCriteriaAsString( true);
					case searchCriteriaId.QR_QVO:
						return flowCriteriaAsString( false);
					case searchCriteriaId.QR_DPO:
						return dpCriteriaAsString( false);
					case searchCriteriaId.QR_LPA:
						return airLpACriteriaAsString();
					case searchCriteriaId.ED_INSTALLATION:
						return installationCriteriaAsString();
					case searchCriteriaId.ED_ADJUSTABLE:
						return isAdjustableCriteriaAsString();
					case searchCriteriaId.PP_CONNECTION_SIZE:
						return connectionSizeCriteriaAsString();
					case searchCriteriaId.PP_LENGTH:
						return lengthCriteriaAsString();
					case searchCriteriaId.PP_HEIGHT:
						return heightCriteriaAsString();
					case searchCriteriaId.ED_IP:
						return ipCriteriaAsString();
					default:
						return "";
				}
			}
		} //this[]

		public void applyTo( CProductSearch ps) {
			if ( ps == null) {
				throw new System.ArgumentNullException("ps");
			}

			// When QK is added, code and description are not added at all. They are added only
			// when no quick text is set.
			addCriteria( ps, searchCriteriaId.C_MANUFACTURER);

			if (!addCriteria( ps, searchCriteriaId.QK)) {
				addCriteria( ps, searchCriteriaId.N_CODE);
				addCriteria( ps, searchCriteriaId.N_DESC);
			}
			addCriteria( ps, this.attributeFilter);

			addCriteria( ps, searchCriteriaId.ED_INSTALLATION);
			addCriteria( ps, searchCriteriaId.ED_IP);
			addCriteria( ps, searchCriteriaId.PP_CONNECTION_SIZE);
			addCriteria( ps, searchCriteriaId.PP_LENGTH);
			addCriteria( ps, searchCriteriaId.PP_WIDTH);
			addCriteria( ps, searchCriteriaId.PP_HEIGHT);
			addCriteria( ps, searchCriteriaId.ED_ADJUSTABLE);

			addCriteria( ps, searchCriteriaId.QR_QV);
			addCriteria( ps, searchCriteriaId.QR_QVO);

			addCriteria( ps, searchCriteriaId.QR_DP);
			addCriteria( ps, searchCriteriaId.QR_DPO);

			addCriteria( ps, searchCriteriaId.QR_LPA);

			addCriteria( ps, searchCriteriaId.DI_DIAL_ALGORITHM);

		} //applyTo

		// Implementation
		#region Implementation

		private CUnits m_units;

		/// <summary>
		/// Returns whether a filter was added. Both null (from isAdjustableCriteriaAsString) and ""
		/// count as no criterion.
		/// </summary>
		private bool addCriteria( CProductSearch ps, searchCriteriaId criteriaId) {

			string crit = this[criteriaId];
			if (!string.IsNullOrEmpty( crit)) {
				ps.addFilter( criteriaId, crit);
				return true;
			}
			return false;

		} //addCriteria

		/// <summary>
		/// Each attribute becomes one C_ADD_ATTR filter of the form "id|value", for example
		/// "7|red". The result is true when at least one attribute was added.
		/// </summary>
		bool addCriteria( CProductSearch ps, CAttributeFilter attrFilter) {

			if ( ps == null) {
				throw new System.ArgumentNullException("ps");
			}
			if ( attributeFilter == null) {
				throw new System.ArgumentNullException("attrFilter");
			}

			int sz = 0;
			foreach( var attrId in attrFilter.attributeIds) {
				string crit = attrId.ToString() + '|' + attrFilter[ attrId];
				if (!string.IsNullOrEmpty( crit)) {
					ps.addFilter( searchCriteriaId.C_ADD_ATTR, crit);
					sz ++;
				}
			}
			return sz > 0;
		} //addCriteria

		/// <summary>
		/// m_units is captured here. Every unit id written into the criteria strings is the one
		/// that was current at construction.
		/// </summary>
		void reset() {
			code = "";
			description = "";
			quickText = "";
			manufacturer = "";
			flowAir = 0;
			flowLiq = 0;
			ipNumber = 0;
			ipCmpMode = 0;
			dpMinAir = 0;
			dpMaxAir = 0;
			dpMinLiq = 0;
			dpMaxLiq = 0;
			airLpA = 0;
			installation = InstallationTypes.None;
			connectionSize = new System.Drawing.Size(0, 0);
			isAdjustable = false;
			m_units = CUnits.current;

			attributeFilter.reset();
		} //reset

		/// <summary>
		/// Size holds integers, so the Width test means Width is at least 1. For example, with
		/// width 200 and height 100 the result is "u|1|1.0|200|100", where u is the length unit id.
		/// With width 0 and height 100 it is "u|0|1.0|100|0".
		/// </summary>
		string connectionSizeCriteriaAsString() {
			if ( connectionSize.IsEmpty) {
				return "";
			}

			string s =  ((int)m_units.lengthUnitId).ToString("D");
			if ( connectionSize.Width > 0.5)
				s += "|1|1.0|" + connectionSize.Width.ToString() + "|" + connectionSize.Height.ToString();
			else
				s += "|0|1.0|" + connectionSize.Height.ToString() + "|0";
			return s;
		} //connectionSizeCriterAsString

		/// <summary>
		/// For example, a height of 2.5 gives "u|0|1.0|2.5". Zero or negative heights give "".
		/// </summary>
		string heightCriteriaAsString() {
			if ( this.height <= 0) {
				return "";
			}
			string s = ((int)m_units.lengthUnitId).ToString("D") + "|0|1.0|" + 
				this.height.ToString();
			return s;
		} //heightCriteriaAsString

		string lengthCriteriaAsString() {
			if ( this.length <= 0) {
				return "";
			}
			string s = ((int)m_units.lengthUnitId).ToString("D") + "|0|1.0|" + 
				this.length.ToString();
			return s;
		} //lengthCriteriaAsString

		/// <summary>
		/// Air and liquid flows are tested separately, so a zero air flow blanks only the air
		/// criterion. For example, a flowLiq of 3 gives "q|3", where q is the liquid flow unit id.
		/// </summary>
		string flowCriteriaAsString( bool isAir) {
			if ( this.flowAir == 0) {
				if (isAir) {
					return "";
				}
			}
			if ( this.flowLiq == 0) {
				if (!isAir) {
					return "";
				}
			}

			if (isAir) {
				return ((int)m_units.airQvUnitId).ToString("D") + "|" + 
					this.flowAir.ToString();
			}

			return ((int)m_units.liqQvUnitId).ToString("D") + "|" + 
				this.flowLiq.ToString();
		} //flowCriteriaAsString

		/// <summary>
		/// For example, ipCmpMode 1 and ipNumber 54 give "1|54". An ipNumber of zero gives ""
		/// whatever the mode is.
		/// </summary>
		string ipCriteriaAsString() {
			if ( this.ipNumber == 0) {
				return "";
			}

			string s = this.ipCmpMode.ToString() + "|" + this.ipNumber.ToString();
			return s;
		} //ipCriteriaAsString

		/// <summary>
		/// The criterion is dropped only when both min and max are zero. For example, an air min of
		/// 10 and max of 0 still gives "d|10|0", where d is the air pressure unit id.
		/// </summary>
		string dpCriteriaAsString( bool isAir) {
			if ( this.dpMinAir == 0 && this.dpMaxAir == 0) {
				if (isAir) {
					return "";
				}
			}

			if ( this.dpMinLiq == 0 && this.dpMaxLiq == 0) {
				if (!isAir) {
					return "";
				}
			}

			if (isAir) {
				return ((int)m_units.airDpUnitId).ToString("D") + "|" + 
					this.dpMinAir.ToString() + "|" + 
					this.dpMaxAir.ToString();
			}

			return ((int)m_units.liqDpUnitId).ToString("D") + "|" + 
				this.dpMinLiq.ToString() + "|" + 
				this.dpMaxLiq.ToString();
		} //dpCriteriaAsString

		/// <summary>
		/// A nonzero level such as 35 gives "l|35", where l is the sound level unit id.
		/// </summary>
		string airLpACriteriaAsString() {
			if ( airLpA == 0) {
				return "";
			}

			string s = ((int)m_units.lpUnitId).ToString("D") + "|" + 
				this.airLpA.ToString();
			return s;
		} //airLpACriteriaAsString

		/// <summary>
		/// Each installation type maps to one letter. Any, None and unlisted values give "", so no
		/// installation filter is added.
		/// </summary>
		string installationCriteriaAsString() {

			switch ( installation) {
				case InstallationTypes.Any:
					return "";
				case InstallationTypes.Ceiling:
					return "C";
				case InstallationTypes.Floor:
					return "F";
				case InstallationTypes.Sill:
					return "S";
				case InstallationTypes.Wall:
					return "W";
				default:
					return "";
			}
		} //installationCriteriaAsString

		/// <summary>
		/// Returns "1" only when adjustable. Otherwise null, which addCriteria treats the same as
		/// an empty string.
		/// </summary>
		string isAdjustableCriteriaAsString() {
			if ( isAdjustable) {
				return "1";
			}
			return null;
		} //isAdjustableCriteriaAsString()

		#endregion Implementation

	} // CProductSearchFilter
}
