/*
 * Turns a list of catalog property items into the rows a PropertyGrid shows. Items pile up through
 * addProperties, and each GetProperties call builds a new descriptor for every item in list order,
 * so items added later appear the next time the grid asks. Each descriptor reads its value from
 * its own item and ignores the component it is given. Edits are refused: SetValue and ResetValue
 * do nothing. The other descriptor queries go to TypeDescriptor with its custom descriptor lookup
 * turned off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ElmeTroSrv;

namespace QProductProperties {
	//
	// Catalog properties of a product, described to a PropertyGrid as one
	// read-only row per property: name, value with unit, category
	//
	public class CPropertyProduct : ICustomTypeDescriptor {

		/// <summary>
		/// Filled through addProperties. The derived product item reads Count to decide whether it
		/// has properties.
		/// </summary>
		protected List<CPropertyItem> m_props = new List<CPropertyItem>();

		public void addProperties(List<CPropertyItem> props) {
			// Appends with no check for duplicates, so adding the same list twice shows every row
			// twice.
			m_props.AddRange(props);
		}

		//
		// ICustomTypeDescriptor: the rows are the catalog properties, the
		// rest is the default description of the class
		//
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
			// The attribute filter is ignored, so every query gets all rows. GetProperties()
			// passes null to this method.
			PropertyDescriptor[] pds = new PropertyDescriptor[m_props.Count];
			for(int i = 0; i < m_props.Count; i++)
				pds[i] = new CPropertyItemDescriptor(m_props[i], i);
			return new PropertyDescriptorCollection(pds);
		}
		public PropertyDescriptorCollection GetProperties() {
			return GetProperties(null);
		}
		/// <summary>
		/// Any owner would do here, because the values come from the captured items.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) {
			return this;
		}
		public AttributeCollection GetAttributes() {
			// Passing true keeps TypeDescriptor from calling back into this ICustomTypeDescriptor,
			// which would otherwise recurse.
			return TypeDescriptor.GetAttributes(this, true);
		}
		public string GetClassName() {
			return TypeDescriptor.GetClassName(this, true);
		}
		public string GetComponentName() {
			return TypeDescriptor.GetComponentName(this, true);
		}
		public TypeConverter GetConverter() {
			return TypeDescriptor.GetConverter(this, true);
		}
		public EventDescriptor GetDefaultEvent() {
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		public PropertyDescriptor GetDefaultProperty() {
			return null;
		}
		public object GetEditor(Type editorBaseType) {
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}
		public EventDescriptorCollection GetEvents(Attribute[] attributes) {
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		public EventDescriptorCollection GetEvents() {
			return TypeDescriptor.GetEvents(this, true);
		}

		//
		// One catalog property as a read-only string row; the index keeps
		// the row names unique when the catalog repeats a name
		//
		private class CPropertyItemDescriptor : PropertyDescriptor {
			private CPropertyItem m_item;

			public CPropertyItemDescriptor(CPropertyItem item, int index)
				: base("prop" + index, attributesOf(item)) {
				m_item = item;
			}
			private static Attribute[] attributesOf(CPropertyItem item) {
				List<Attribute> attrs = new List<Attribute>();
				// The caption is the catalog name, while the descriptor's Name stays prop<i>.
				attrs.Add(new DisplayNameAttribute(item.name));
				attrs.Add(ReadOnlyAttribute.Yes);
				if(!string.IsNullOrEmpty(item.category))
					attrs.Add(new CategoryAttribute(item.category));
				return attrs.ToArray();
			}

			public override object GetValue(object component) {
				// The value "120" with the unit "mm" gives "120 mm". With an empty unit it gives
				// "120" alone.
				return string.IsNullOrEmpty(m_item.unit) ? m_item.value : m_item.value + " " + m_item.unit;
			}
			public override Type ComponentType {
				get { return typeof(CPropertyProduct); }
			}
			public override bool IsReadOnly {
				get { return true; }
			}
			public override Type PropertyType {
				get { return typeof(string); }
			}
			public override bool CanResetValue(object component) {
				return false;
			}
			public override void ResetValue(object component) {
			}
			/// <summary>
			/// Writes from the grid are dropped with no error.
			/// </summary>
			public override void SetValue(object component, object value) {
			}
			public override bool ShouldSerializeValue(object component) {
				// Returning false means no value is treated as changed from its default, so the
				// grid never shows values in bold.
				return false;
			}
		}
	}
}
