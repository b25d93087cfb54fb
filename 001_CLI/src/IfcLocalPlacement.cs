/*
 * Wraps a native local placement, viewed as a native root entity. The constructor sets
 * m_bMasterInstance to false and stores the cast pointer in m_pRootEntity; Dispose forwards the
 * flag to the base.
 */
using System.Runtime.InteropServices;
using Native = BSProLib;

namespace CLI
{
	public class IfcLocalPlacement : IfcRootEntity
	{
		public unsafe IfcLocalPlacement(Native.IfcBaseLocalPlacement* pPlacement) : base((Native.IfcRootEntity*)pPlacement)
		{
			bool flag = false;
			try
			{
				base.m_bMasterInstance = false;
				base.m_pRootEntity = (Native.IfcRootEntity*)pPlacement;
				flag = true;
			}
			finally
			{
				// If either assignment throws, flag is still false, so the base is disposed before
				// the exception leaves the constructor.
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
