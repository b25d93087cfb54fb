using ElmeTroSrv;

namespace QProductProperties {
	//
	// Process facts of a size list item
	//
	partial class CPropertySizeListITem {
		public bool hasSoundData(processId pr) {
			return processInfo.flowProduct.hasSoundData(pr);
		}
	}
}
