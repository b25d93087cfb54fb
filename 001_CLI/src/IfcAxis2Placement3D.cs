/*
 * Wraps a native axis placement, viewed as a native root entity. The constructor sets
 * m_bMasterInstance to false and stores the cast pointer in m_pRootEntity; Dispose forwards the
 * flag to the base.
 */
using Native = BSProLib;
using System.Runtime.InteropServices;

namespace CLI
{
	public class IfcAxis2Placement3D : IfcRootEntity
	{
		public unsafe IfcAxis2Placement3D(Native.IfcBaseAxis2Placement3D* pA2P) : base((Native.IfcRootEntity*)pA2P)
		{
			bool flag = false;
			try
			{
				base.m_bMasterInstance = false;
				base.m_pRootEntity = (Native.IfcRootEntity*)pA2P;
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
