/*
 * Shows a single product: it binds the item to the property grid and, when the item may have a
 * diagram, adds a diagram tab that is filled once the form is shown. The right pane is collapsed
 * when the item has no properties.
 */
using System;
using System.Windows.Forms;

using QProductBrowse.Common;


namespace QProductProperties
{
	// Form displaying product properties
    // DEPRECATED! Use code in BrowserControlLib.WPF.
    class CProductPropertiesForm : CProductForm {
		private CDiagramPicControl m_diagrCtrl;

		public override bool showDiagram {
			get {
				if(!base.showDiagram)
					return false;

				// The diagram is offered only when the base flag allows it, an item exists, and
				// that item reports it may have a diagram.
				return (m_productItem == null ? false :
					m_productItem.productItem.mayHasDiagram());
			}
		}
		protected override void init() {
			base.init();
			// Without properties, the right pane is collapsed and the grid is left unbound.
			if(m_productItem == null || !m_productItem.hasProperties) {
				hideRightPane();
				return;
			}
			m_productView.propertyGrid.SelectedObject = m_productItem;
		}

		/// <summary>
		/// Moved here to have access from DX clients
		/// </summary>
		public static PropertyGrid createPropertyGrid() {

			return new PropertyGrid() {
				Dock = DockStyle.Fill,
				HelpVisible = false,
				Location = new System.Drawing.Point(0, 0),
				Name = "m_propertyGrid",
				Size = new System.Drawing.Size(235, 350),
				TabIndex = 0,
				ToolbarVisible = false
			};
		}

		protected override void initControls() {

			// create diagram control only if needed
			if(this.showDiagram) {
				// Not calling the base here keeps the right pane visible; the diagram control goes
				// into the product view's tab control.
				m_diagrCtrl = CDiagramPicControlFactory.createDiagramPicControl(
					m_productView.tabControl,
					m_productItem);

				m_diagrCtrl.infoField.diagramClickable = false;
			}
		}

		protected override void onFormShown(object sender, EventArgs e) {
			base.onFormShown(sender, e);

			// Exact type check, so subclasses of this form skip the diagram display here.
			if(this.GetType() != typeof(CProductPropertiesForm))
				return;

			if(m_diagrCtrl != null) {
				m_diagrCtrl.display(m_productItem);
			}
		}
	}
}
