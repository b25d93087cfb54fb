/*
 * Wraps a native IFC root instance pointer, forwarding type checks and data reads to Module1 and
 * releasing it on Dispose.
 */
namespace CLI
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	public partial class IfcRootInstance : IDisposable
	{
		protected unsafe Native.IfcRootInstance* m_pRootInstance;

		protected bool m_bMasterInstance;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches call Destroy, so the release runs whether disposing is true or false.
			if (disposing)
			{
				Destroy();
			}
			else
			{
				Destroy();
			}
		}

		private void Destroy()
		{
			ReleaseInstance();
		}

		protected unsafe Native.IfcRootInstance* getPtr()
		{
			return m_pRootInstance;
		}

		public unsafe IfcRootInstance(Native.IfcRootInstance* pInstance)
		{
			m_pRootInstance = pInstance;
			m_bMasterInstance = false;
		}

		public void Dispose()
		{
			Dispose(true);
			// Tells the GC not to finalize, since the release has already run.
			GC.SuppressFinalize(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool @is(IFC_PartInstType enType)
		{
			// The managed enum is cast to the native enum by its underlying value.
			return Module1.IfcRootInstanceIs(m_pRootInstance, (Native.IFC_PartInstType)enType);
		}

		public unsafe string getData()
		{
			return new string(Module1.IfcRootInstanceData(m_pRootInstance));
		}
	}
}
