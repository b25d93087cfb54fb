using ElmeTroSrv;

namespace QProductProperties {
	//
	// Process facts of a size list item
	//
	partial class CPropertySizeListItem {
		public bool hasSoundData(processId pr) {
			return processInfo.flowProduct.hasSoundData(pr);
		}
	}
}
