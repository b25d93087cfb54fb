/*
 * Wraps native BSProLib objects (P21 items, IFC root instances and IFC root entities) in
 * disposable managed classes, each holding a raw pointer and a flag, m_bMasterInstance, that is
 * true only when the object allocated the native block itself. Constructors either adopt a pointer
 * handed in, leaving the flag false, or allocate raw storage and construct a native object in
 * place, setting it true and freeing the raw block if construction throws. Most accessors pass the
 * stored pointer to a Module1 function and turn returned character pointers into managed strings.
 * Dispose(bool) hands cleanup to ReleaseItem, ReleaseInstance or ReleaseEntity, and the unit and
 * quantity subclasses add nothing beyond their base.
 */
using System;
using Native = BSProLib;

namespace CLI
{
    public unsafe partial class IfcItem : IDisposable
    {
        /// <summary>
        /// Native item pointer; it stays null when the 288-byte allocation returns null.
        /// </summary>
        protected unsafe Native.P21Item* m_pItem;

        protected bool m_bMasterInstance;

        protected Native.P21Item* getPtr()
        {
            return m_pItem;
        }

        public IfcItem(string strItem)
        {
            // The converted string is freed once construction finishes, on the exception path as
            // well as the normal one.
            sbyte* item = Module1.StringToLPCTSTR(strItem);
            // Raw storage of 288 bytes; ConstructP21Item then builds the item in place in it.
            Native.P21Item* pItem = (Native.P21Item*)Module1.@new(288u);
            try
            {
                m_pItem = ((pItem == null) ? null : Module1.ConstructP21Item(pItem, item));
            }
            catch
            {
                // Only the raw block is freed here, because construction never completed.
                Module1.delete(pItem);
                Module1.FreeLPCTSTR(item);
                throw;
            }
            Module1.FreeLPCTSTR(item);
            // Set only after construction succeeds, marking the native item as created by this
            // object.
            m_bMasterInstance = true;
        }

        public int count()
        {
            // Reads the item's internal list directly, 4 bytes into the native item, and divides
            // the gap between its last and first pointers by 28; a gap of 280 gives a count of 10.
            std.InstanceList* list = (std.InstanceList*)((byte*)m_pItem + 4);
            return (list->_Mylast - list->_Myfirst) / 28;
        }

        public string at(int i)
        {
            // Index i goes to P21ItemAt as is, with no range check on this side.
            return new string(Module1.P21ItemAt(m_pItem, i));
        }

        /// <summary>
        /// ReleaseItem runs whether or not disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            ReleaseItem();
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because native cleanup has already run through
            // Dispose(bool).
            GC.SuppressFinalize(this);
        }
    }

    public unsafe partial class IfcRootInstance : IDisposable
    {
        /// <summary>
        /// Wraps an existing native instance without allocating, so m_bMasterInstance is false.
        /// </summary>
        public IfcRootInstance(Native.IfcRootInstance* pInstance)
        {
            m_pRootInstance = pInstance;
            m_bMasterInstance = false;
        }

        protected Native.IfcRootInstance* getPtr()
        {
            return m_pRootInstance;
        }

        public string getData()
        {
            return new string(Module1.IfcRootInstanceData(m_pRootInstance));
        }

        public bool @is(IFC_PartInstType enType)
        {
            // The managed enum value is cast straight to the native enum, so both must keep the
            // same numbering.
            return Module1.IfcRootInstanceIs(m_pRootInstance, (Native.IFC_PartInstType)enType);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Cleanup goes to ReleaseInstance whatever the value of disposing.
            ReleaseInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected unsafe Native.IfcRootInstance* m_pRootInstance;

        protected bool m_bMasterInstance;
    }

    public unsafe abstract partial class IfcRootEntity : IDisposable
    {
        public bool isNull()
        {
            return m_pRootEntity == null;
        }

        public bool isValid()
        {
            // The null check comes first, so IfcRootEntityIsValid never receives a null pointer.
            return m_pRootEntity != null && Module1.IfcRootEntityIsValid(m_pRootEntity);
        }

        public Native.IfcRootEntity* getPtr()
        {
            return m_pRootEntity;
        }

        /// <summary>
        /// Wraps a pointer supplied by the caller without allocating, so m_bMasterInstance is
        /// false.
        /// </summary>
        public IfcRootEntity(Native.IfcRootEntity* pEntity)
        {
            m_pRootEntity = pEntity;
            m_bMasterInstance = false;
        }

        /// <summary>
        /// Allocates a 36-byte native entity that this object owns. If ConstructIfcRootEntity throws,
        /// the block is freed and the exception rethrown.
        /// </summary>
        public IfcRootEntity()
        {
            m_pRootEntity = null;
            m_bMasterInstance = true;
            Native.IfcRootEntity* pRootEntity = (Native.IfcRootEntity*)Module1.@new(36u);
            try
            {
                m_pRootEntity = ((pRootEntity == null) ? null : Module1.ConstructIfcRootEntity(pRootEntity));
            }
            catch
            {
                Module1.delete(pRootEntity);
                throw;
            }
        }

        public string getErrorString()
        {
            return new string(Module1.IfcRootEntityErrorString(m_pRootEntity));
        }

        public uint getInstanceNum()
        {
            return Module1.IfcRootEntityInstanceNum(m_pRootEntity);
        }

        public IFC_PartInstType getType()
        {
            // The native type code is cast straight to IFC_PartInstType, relying on the same
            // numbering on both sides.
            return (IFC_PartInstType)Module1.IfcRootEntityType(m_pRootEntity);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Cleanup goes to ReleaseEntity whatever the value of disposing.
            ReleaseEntity();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected unsafe Native.IfcRootEntity* m_pRootEntity;

        protected bool m_bMasterInstance;
    }

    /// <summary>
    /// The unit and quantity subclasses only pass the adopted pointer to their base and forward
    /// Dispose(bool) unchanged.
    /// </summary>
    public unsafe class IfcRootUnit : IfcRootEntity
    {
        public IfcRootUnit(Native.IfcRootEntity* pEntity) : base(pEntity)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public unsafe class IfcBaseQuantity : IfcRootEntity
    {
        public IfcBaseQuantity(Native.IfcRootEntity* pEntity) : base(pEntity)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The area, count, length, time and volume quantities add nothing to IfcBaseQuantity beyond
    /// their own type.
    /// </summary>
    public unsafe class IfcQuantityArea : IfcBaseQuantity
    {
        public IfcQuantityArea(Native.IfcRootEntity* pEntity) : base(pEntity)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public unsafe class IfcQuantityCount : IfcBaseQuantity
    {
        public IfcQuantityCount(Native.IfcRootEntity* pEntity) : base(pEntity)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public unsafe class IfcQuantityLength : IfcBaseQuantity
    {
        public IfcQuantityLength(Native.IfcRootEntity* pEntity) : base(pEntity)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public unsafe class IfcQuantityTime : IfcBaseQuantity
    {
        public IfcQuantityTime(Native.IfcRootEntity* pEntity) : base(pEntity)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public unsafe class IfcQuantityVolume : IfcBaseQuantity
    {
        public IfcQuantityVolume(Native.IfcRootEntity* pEntity) : base(pEntity)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

}
