/*
 * Wraps a native unit assignment, viewed as a native root entity. The constructor sets
 * m_bMasterInstance to false and stores the cast pointer in m_pRootEntity; Dispose forwards the
 * flag to the base.
 */
using Native = BSProLib;
using System.Runtime.InteropServices;

namespace CLI
{
	public class IfcUnitAssignment : CLI.IfcRootEntity
	{
		public unsafe IfcUnitAssignment(Native.IfcBaseUnitAssignment* pUnitAssignment) : base((Native.IfcRootEntity*)pUnitAssignment)
		{
			bool flag = false;
			try
			{
				base.m_bMasterInstance = false;
				base.m_pRootEntity = (Native.IfcRootEntity*)pUnitAssignment;
				flag = true;
			}
			finally
			{
				// If either assignment throws, flag is still false, so the base is disposed before
				// the exception propagates out of the constructor.
				if (!flag)
				{
					base.Dispose(true);
				}
			}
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
