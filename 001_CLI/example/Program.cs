/*
 * Runs the wrapper classes against the text given as the first argument. It parses the text as an
 * IfcItem and prints its parts. It then prints the state of a default IfcCartesianPoint. Last, it
 * places the same text in a natively allocated IfcRootInstance, wraps it, and queries it.
 */
using System;
using System.Runtime.InteropServices;
using CLI;
using Native = BSProLib;

namespace CLIExample
{
    /// <summary>
    /// Usage: CLIExample.exe "#12=IFCCARTESIANPOINT((0.,1.,2.));"
    /// </summary>
    internal static class Program
    {
        private static unsafe int Main(string[] args)
        {
            // With no argument the item text is empty.
            string strItem = args.Length > 0 ? args[0] : "";
            using (IfcItem item = new IfcItem(strItem))
            {
                // For the usage example there is one part, (0.,1.,2.), because its commas sit
                // inside nested parentheses.
                Console.WriteLine("{0} part(s)", item.count());
                for (int i = 0; i < item.count(); i++)
                    Console.WriteLine("  {0}: {1}", i, item.at(i));
            }

            using (IfcCartesianPoint point = new IfcCartesianPoint())
            {
                Console.WriteLine("IfcCartesianPoint: null {0}, valid {1}, #{2}, type {3}, error \"{4}\"",
                    point.isNull(), point.isValid(), point.getInstanceNum(), point.getType(), point.getErrorString());
            }

            // An instance as a native reader hands it on.
            Native.IfcRootInstance* pInstance = (Native.IfcRootInstance*)Marshal.AllocHGlobal(sizeof(Native.IfcRootInstance));
            // The cast is valid because both enums share their values.
            pInstance->m_enType = (Native.IFC_PartInstType)IFC_PartInstType.IFC_CartesianPoint;
            // An ANSI copy of the text, owned here and freed below.
            pInstance->m_pszData = (sbyte*)Marshal.StringToHGlobalAnsi(strItem);
            using (IfcRootInstance instance = new IfcRootInstance(pInstance))
            {
                Console.WriteLine("IfcRootInstance: data \"{0}\", is IFC_CartesianPoint {1}, is IFC_Direction {2}",
                    instance.getData(), instance.@is(IFC_PartInstType.IFC_CartesianPoint), instance.@is(IFC_PartInstType.IFC_Direction));
            }
            // Freed only after the wrapper's using block has ended, since the wrapper reads
            // through pInstance.
            Marshal.FreeHGlobal((IntPtr)pInstance->m_pszData);
            Marshal.FreeHGlobal((IntPtr)pInstance);
            return 0;
        }
    }
}
