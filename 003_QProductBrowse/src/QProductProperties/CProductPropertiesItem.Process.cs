/*
 * Answers the IProcessProduct calls for a product by asking the shared product searcher to solve
 * operating points and draw diagrams. Solved points are stored in processInfo. getOperationPoint
 * returns the stored point; when a listed process has none, it solves one at zero flow with the
 * adjustment left free. The diagram and sound graph methods call it first, so they produce output
 * only when a point exists. setOperationPoint turns a diagram click into flow and pressure drop,
 * then solves.
 */
using System.Drawing;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;
using ElmeTroSrv;

namespace QProductProperties {
	//
	// Processes of the product: the operating points are solved by the searcher and kept in
	// processInfo
	//
	partial class CProductPropertiesItem : IProcessProduct {
		public bool getOperationPoint(processId pr, out COperationPoint op) {
			op = processInfo.operationPoint(pr);
			if(op == null && processInfo.processIds.Contains(pr)) {
				// the product's nominal point
				setAdjustedOperationPoint(pr, 0, null);
				op = processInfo.operationPoint(pr);
			}
			return op != null;
		}
		// Without a locked adjustment, the adjustment is solved to meet the clicked pressure drop.
		public void setOperationPoint(processId pr, int x, int y, Size diagramSize, float? adjustment) {
			CDiagram dgr;
			Image img;
			getTechDiagram(pr, out dgr, out img, diagramSize);
			if(dgr != null) {
				// Pixel x gives the flow and y the pressure drop, read at the same size the
				// diagram was drawn at.
				solve(pr, dgr.flowAt(x, diagramSize), dgr.pressureAt(y, diagramSize), adjustment);
			}
		}
		public void setAdjustedOperationPoint(processId pr, float qv_ls, float? adjustment) {
			solve(pr, qv_ls, 0, adjustment);
		}
		public void getTechDiagram(processId pr, out CDiagram diagram, out Image image, Size size) {
			CProductSearchItem psi = this.productItem;
			COperationPoint op;
			diagram = null;
			image = null;
			if(getOperationPoint(pr, out op)) {
				CProductSearchManager.instance.productSearcher.getTechDiagram(
					ref psi, pr, op.qv_ls, op.dp_pa, ref diagram, ref image, size);
			}
		}
		public void getSoundGraph(processId pr, out Image image, Size size) {
			CProductSearchItem psi = this.productItem;
			COperationPoint op;
			image = null;
			if(getOperationPoint(pr, out op)) {
				CProductSearchManager.instance.productSearcher.getSoundGraph(
					ref psi, pr, op.qv_ls, ref image, size);
			}
		}

		private void solve(processId pr, float qv_ls, float dp_pa, float? adjustment) {
			CProductSearchItem psi = this.productItem;
			float qv = qv_ls, dp = dp_pa, ve = 0, lp = 0;
			// Without an adjustment the searcher starts from 0 and may change it; a given value is
			// passed as locked.
			float adj = adjustment ?? 0;
			if(CProductSearchManager.instance.productSearcher.getOperationPoint(
				ref psi, pr, ref qv, ref dp, ref ve, ref adj, ref lp, adjustment.HasValue)) {
				// When the searcher fails, the stored point stays as it was.
				processInfo.setOperationPoint(new COperationPoint(pr, qv, dp, ve, adj, lp));
			}
		}
	}
}
