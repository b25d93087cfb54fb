using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// The parts of a P21Item, 24 bytes at +4 of it. IfcItem.count reads the 32-bit words at +12
    /// and +16: the low halves of the first and last record addresses, whose difference is 28
    /// times the parts. The full address of the first record is kept at +4.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct InstanceList
    {
        [FieldOffset(4)]
        public InstanceRecord* m_pFirst;
        [FieldOffset(12)]
        public int _Myfirst;
        [FieldOffset(16)]
        public int _Mylast;
    }

    /// <summary>
    /// One part: its NUL-terminated text, allocated with Module1.@new.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = 28)]
    internal unsafe struct InstanceRecord
    {
        public sbyte* m_pszText;
    }
}
