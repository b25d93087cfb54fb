/*
 * Wraps a pointer to a native IfcRootInstance, forwarding data and type queries to Module1
 * functions and calling ReleaseInstance when disposed.
 */
using Native = BSProLib;

namespace CLI
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

public partial class IfcRootInstance : IDisposable
{
	protected unsafe Native.IfcRootInstance* m_pRootInstance;

	protected bool m_bMasterInstance;

	protected unsafe Native.IfcRootInstance* getPtr()
	{
		return m_pRootInstance;
	}

	public unsafe IfcRootInstance(Native.IfcRootInstance* pInstance)
	{
		m_pRootInstance = pInstance;
		m_bMasterInstance = false;
	}

	private void DestroyInstance()
	{
		ReleaseInstance();
	}

	public unsafe string getData()
	{
		// Builds a managed string from the pointer Module1 returns.
		return new string(Module1.IfcRootInstanceData(m_pRootInstance));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool @is(IFC_PartInstType enType)
	{
		// The managed enum is cast by value, so its numbering must match the native enum.
		return Module1.IfcRootInstanceIs(m_pRootInstance, (Native.IFC_PartInstType)enType);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches call ReleaseInstance, so the disposing flag changes nothing here.
		if (disposing)
		{
			ReleaseInstance();
			return;
		}
		ReleaseInstance();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}
