/*
 * Declares native layouts: a 28-byte record with copy and destroy helpers, and a value type with
 * an assign helper, each passing raw pointers straight to a Module1 function.
 */
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NativeRecord
    {
        public static unsafe void CopyRecord(NativeRecord* target, NativeRecord* source)
        {
            Module1.kmk(target, source);
        }

        public static unsafe void DestroyRecord(NativeRecord* record)
        {
            Module1.kml(record);
        }
    }

    internal struct NativeValue
    {
        public static unsafe void AssignValue(NativeValue* target, NativeValue* source)
        {
            Module1.jgk(target, source);
        }
    }
}
