/*
 * Wraps a native root entity pointer as an IfcRootPropertyValue subtype. It adds no state of its
 * own, and Dispose passes the disposing flag unchanged to the base class.
 */
using System.Runtime.InteropServices;
using Native = BSProLib;

namespace CLI
{
	public class IfcPropertySingleValue : IfcRootPropertyValue
	{
		public unsafe IfcPropertySingleValue(Native.IfcRootEntity* p) : base(p)
		{
		}
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
