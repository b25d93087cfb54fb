/*
 * Wraps a native root entity pointer as an IfcTypeElementEntity subtype. It adds no state of its
 * own, and Dispose passes the disposing flag unchanged to the base class.
 */
using System.Runtime.InteropServices;
using Native = BSProLib;

namespace CLI
{
	public class IfcJunctionBoxType : IfcTypeElementEntity
	{
		public unsafe IfcJunctionBoxType(Native.IfcRootEntity* pEntity) : base(pEntity)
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
