/*
 * Adapts a WinForms ListBox to the IProductListControl interface so size items can be listed and
 * selected. The box stays hidden until the first item is added and is hidden again on reset. Each
 * item is shown by its ToString, which CSizeListItem gives as the product code or, failing that,
 * its description.
 */
using System;
using QProductBrowse.Interfaces;
using System.Windows.Forms;

namespace QProductBrowse.Common {
	internal class CSizeList : IProductListControl {

		public CSizeList( ListBox lb) {
			m_lstBox = lb;
		} //constructor

        /// <summary>
        /// The getter returns null when nothing is selected or the selected object is not an
        /// IProductListItem.
        /// </summary>
        public IProductListItem selectedItem {
			get {
				return m_lstBox.SelectedItem as IProductListItem;
			}
			set {
				m_lstBox.SelectedItem = value;
			}
		}

		public int itemCount {
			get {
				return m_lstBox.Items.Count;
			}
		} //itemCount

		public void initializeList() {
		} //initializeList

        /// <summary>
        /// Adding any item makes a hidden list visible, so an empty list never shows.
        /// </summary>
        public void addItem( IProductListItem pi) {
			if (!m_lstBox.Visible) { 
				m_lstBox.Visible = true;
			}
			m_lstBox.Items.Add( pi);
		} //addItem

		public void generatePreviews() {
			throw new InvalidOperationException("CSizeList doesn't have implementation for generatePreviews()");
		} //generatePreviews

		public void reset() {
			m_lstBox.Items.Clear();
			m_lstBox.Visible = false;
		}

		/// <summary>
		/// The index must fall within the current items; ListBox.SetSelected throws otherwise.
		/// </summary>
		public void selectAt( int index) {
			m_lstBox.SetSelected( index, true);
		} //selectAt

        public void setSelected( string id) {
			throw new InvalidOperationException("setSelected() not properly implemented in CSizeList");
		} //setSelected

		#region Implementation
		private ListBox m_lstBox;
		#endregion Implementation
	} //CSizeList
}
