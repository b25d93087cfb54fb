using ElmeTroSrv;

namespace QProductProperties {
	//
	// Creates the product item shown by the properties dialogs and the hosted properties.
	//
	static class CProductPropertiesItemFactory {
		// The searcher is already set to the part class; the connection size is the host's and
		// only filled when a size is chosen.
		public static CProductPropertiesItem createItem(partClassId pcId, string familyId,
			string sizeId, CConnectionSize conSize, CProcessInfo prInfo) {
			return new CProductPropertiesItem(familyId, sizeId, prInfo);
		}
	}
}
