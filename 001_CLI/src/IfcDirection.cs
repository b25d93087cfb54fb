/*
 * Holds three public double components on top of the IfcRootEntity base. Nothing in this class
 * assigns them, and Dispose forwards the disposing flag to the base.
 */
using System.Runtime.InteropServices;
using Native = BSProLib;

namespace CLI
{
	public class IfcDirection : IfcRootEntity
	{
		public double x;
		public double y;
		public double z;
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
