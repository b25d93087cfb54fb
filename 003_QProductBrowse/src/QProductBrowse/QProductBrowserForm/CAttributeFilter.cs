using System.Collections.Generic;

namespace QProductBrowse.QProductBrowserForm {

	/// <summary>
	/// Values wanted for product attributes, by attribute id. An id without a value reads as null.
	/// </summary>
	internal class CAttributeFilter {

		public string this[ int attrId] {
			get {
				string val;
				return m_values.TryGetValue( attrId, out val) ? val : null;
			}
			set { m_values[ attrId] = value; }
		} //this[]

		public IEnumerable<int> attributeIds {
			get { return m_values.Keys; }
		} //attributeIds

		public bool empty {
			get { return m_values.Count == 0; }
		} //empty

		public void reset() {
			m_values.Clear();
		} //reset

		private Dictionary<int, string> m_values = new Dictionary<int, string>();

	} // CAttributeFilter
}
