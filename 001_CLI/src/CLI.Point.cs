/*
 * Copies the x, y and z doubles out of a native point into public fields. The pointer is read only
 * in the constructor and is not kept; disposal only suppresses finalization.
 */
using System.Runtime.InteropServices;
using Native = BSProLib;

namespace CLI
{
	public class Point : System.IDisposable
	{
		public unsafe Point(Native.Point* p)
		{
			this.x = p->x;
			this.y = p->y;
			this.z = p->z;
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		public double x;
		public double y;
		public double z;
	}
}
