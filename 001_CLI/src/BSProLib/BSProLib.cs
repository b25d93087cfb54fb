using System.Runtime.InteropServices;

namespace BSProLib
{
    /// <summary>
    /// One P21 item, 288 bytes: +0 unused, +4 the 24-byte std.InstanceList of its parts,
    /// +28 the item text (260 bytes). Built by Module1.ConstructP21Item; Module1.DestroyP21Item frees its parts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 288)]
    public struct P21Item
    {
    }

    /// <summary>
    /// 36 bytes, built by Module1.ConstructIfcRootEntity.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public unsafe struct IfcRootEntity
    {
        [FieldOffset(0)]
        public uint m_nInstanceNum;
        [FieldOffset(4)]
        public IFC_PartInstType m_enType;
        [FieldOffset(8)]
        public bool m_bValid;
        [FieldOffset(12)]
        public fixed sbyte m_szError[24];
    }

    /// <summary>
    /// An instance of the model as its reader hands it on: its type and its data text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IfcRootInstance
    {
        public IFC_PartInstType m_enType;
        public sbyte* m_pszData;
    }

    /// <summary>
    /// 40 bytes each in the point vectors.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    public struct Point
    {
        public double x;
        public double y;
        public double z;
    }

    public struct Vector
    {
        public double x;
        public double y;
        public double z;
    }

    /// <summary>
    /// The entity is the first base of the three, so a pointer to one is a pointer to its entity.
    /// </summary>
    public struct IfcBaseAxis2Placement3D
    {
        public IfcRootEntity m_RootEntity;
    }

    public struct IfcBaseLocalPlacement
    {
        public IfcRootEntity m_RootEntity;
    }

    public struct IfcBaseUnitAssignment
    {
        public IfcRootEntity m_RootEntity;
    }
}
