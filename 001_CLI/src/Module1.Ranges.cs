/*
 * Checked iterator, range and buffer helpers over raw native memory, where containers and
 * iterators are read as 32-bit words at fixed byte offsets. Iterators keep their owning container
 * in word 0 and a current element address at offset 4. The comparison, stepping and dereference
 * helpers call _invalid_parameter_noinfo when the container word is zero, when two iterators name
 * different containers, or when an address would leave the bounds read through jiy. Containers of
 * 28-byte elements keep an allocator at offset 8 and three addresses at 12, 16 and 20, which jpz
 * sets, jqb clears and jps, jpt and jpu read. Copy helpers either move raw bytes with memmove_s or
 * call per-element routines at fixed strides, and thin wrappers pass a container's allocator at
 * offset 8 on to the range routines.
 */
using System.Runtime.InteropServices;

partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jnr(std.gk* self, std.gk* _Right)
    {
        // Word 0 is the owning container; a zero or mismatched container reports an invalid
        // parameter before anything is compared, so only iterators into the same container compare
        // meaningfully.
        int container = *(int*)self;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        // Equality is decided only by the element address stored at offset 4; jns, jnt and jnu
        // below repeat the same check for their iterator types.
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jns(std.gt* self, std.gt* _Right)
    {
        int container = *(int*)self;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jnt(std.ha* self, std.ha* _Right)
    {
        int container = *(int*)self;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jnu(std.hc* self, std.hc* _Right)
    {
        int container = *(int*)self;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    static internal unsafe void jnv(sbyte* _Left, sbyte* _Right)
    {
        // Swaps the two bytes in place; the address check skips the work when both pointers are
        // the same.
        if (_Left != _Right)
        {
            sbyte tmp = *_Left;
            *_Left = *_Right;
            *_Right = tmp;
        }
    }

    /// <summary>
    /// Forwards the range and destination to jon together with the allocator stored at offset 8 of
    /// the container; jnx and jny below follow the same pattern with their own element types.
    /// </summary>
    static internal unsafe Native.IfcRootEntity** jnw(std.fg* self, std.gc _First, std.gc _Last, Native.IfcRootEntity** _Ptr) => jon(_First, _Last, _Ptr, (std.dr*)((byte*)self + 8));

    static internal unsafe sbyte** jnx(std.ev* self, std.gk _First, std.gk _Last, sbyte** _Ptr) => joo(_First, _Last, _Ptr, (std.dz*)((byte*)self + 8));

    static internal unsafe Native.Point* jny(std.es* self, std.gm _First, std.gm _Last, Native.Point* _Ptr) => jop(_First, _Last, _Ptr, (std.ef*)((byte*)self + 8));

    static internal unsafe void jnz(Native.Point* _First, Native.Point* _Last, std.ef* _Al)
    {
        // Builds a _Nonscalar_ptr_iterator_tag so the call resolves to the tag-taking jnz
        // overload; jof below does the same for its element type.
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        jnz(_First, _Last, _Al, tag);
    }

    static internal unsafe Native.Point* joa(std.es* self, Native.Point* _First, Native.Point* _Last, Native.Point* _Ptr) => joq(_First, _Last, _Ptr, (std.ef*)((byte*)self + 8));

    static internal unsafe std.es* jod(std.go* self, std.gq _First, std.gq _Last, std.es* _Ptr) => jou(_First, _Last, _Ptr, (std.ek*)((byte*)self + 8));

    /// <summary>
    /// Runs jku on each 24-byte element in [_First, _Last); an empty range does nothing and the
    /// allocator argument is not used.
    /// </summary>
    static internal unsafe void joe(std.es* _First, std.es* _Last, std.ek* _Al)
    {
        std.es* cur = _First;
        if (_First != _Last)
        {
            do
            {
                jku(cur);
                cur = (std.es*)((byte*)cur + 24);
            } while (cur != _Last);
        }
    }

    static internal unsafe void jof(Native.SimplifiedSpaceBoundary* _First, Native.SimplifiedSpaceBoundary* _Last, std.ep* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        jof(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// Calls koo on every 40-byte Point in [_First, _Last) with the same _Val, filling the range.
    /// </summary>
    static internal unsafe void jor(Native.Point* _First, Native.Point* _Last, Native.Point* _Val)
    {
        while (_First != _Last)
        {
            koo(_First, _Val);
            _First = (Native.Point*)((byte*)_First + 40);
        }
    }

    static internal unsafe Native.IfcRootInstance** jov(Native.IfcRootInstance** _First, Native.IfcRootInstance** _Last, Native.IfcRootInstance** _Dest, std.random_access_iterator_tag iteratorTag, std._Scalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Backward block copy of 4-byte pointers: the destination block ends at _Dest and starts
        // count*4 bytes before it. For 3 pointers, bytes is 12, so memmove_s writes at _Dest-12
        // and that address is returned as the new start. memmove_s tolerates overlap, which
        // matters when shifting elements up within one buffer.
        int count = (int)(((byte*)_Last - (byte*)_First) >> 2);
        int bytes = count * 4;
        Native.IfcRootInstance** dest = (Native.IfcRootInstance**)((byte*)_Dest - bytes);
        if (count > 0)
            memmove_s((void*)dest, (uint)bytes, (void*)_First, (uint)bytes);
        return dest;
    }

    static internal unsafe Native.IfcRootEntity** jow(Native.IfcRootEntity** _First, Native.IfcRootEntity** _Last, Native.IfcRootEntity** _Dest, std.dr* allocator, std._Scalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Forward counterpart: copies the pointers to start at _Dest and returns _Dest plus the
        // byte count, the end of what was written; empty input returns _Dest unchanged without
        // calling memmove_s.
        uint count = (uint)(int)(((byte*)_Last - (byte*)_First) >> 2);
        int bytes = (int)count * 4;
        Native.IfcRootEntity** end = (Native.IfcRootEntity**)((byte*)_Dest + bytes);
        if (count > 0u)
            memmove_s((void*)_Dest, (uint)bytes, (void*)_First, (uint)bytes);
        return end;
    }

    static internal unsafe Native.IfcRootEntity** jox(Native.IfcRootEntity** _First, Native.IfcRootEntity** _Last, Native.IfcRootEntity** _Dest, std.random_access_iterator_tag iteratorTag, std._Scalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Same backward copy as jov, for IfcRootEntity pointers.
        int count = (int)(((byte*)_Last - (byte*)_First) >> 2);
        int bytes = count * 4;
        Native.IfcRootEntity** dest = (Native.IfcRootEntity**)((byte*)_Dest - bytes);
        if (count > 0)
            memmove_s((void*)dest, (uint)bytes, (void*)_First, (uint)bytes);
        return dest;
    }

    static internal unsafe Native.IFC_PartInstType* joy(Native.IFC_PartInstType* _First, Native.IFC_PartInstType* _Last, Native.IFC_PartInstType* _Dest, std.random_access_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Copies 4-byte values backward one at a time; offset is the fixed distance from source to
        // destination, so each write lands in the matching slot before _Dest. Walking from the end
        // keeps an overlapping upward shift from overwriting values not yet read. The returned
        // start is _Dest minus the range size, e.g. 2 values give _Dest-8.
        Native.IFC_PartInstType* result = (Native.IFC_PartInstType*)((byte*)_Dest - ((((byte*)_Last - (byte*)_First) >> 2) << 2));
        Native.IFC_PartInstType* src = _Last;
        if (_First != _Last)
        {
            long offset = (byte*)_Dest - (byte*)_Last;
            do
            {
                src = (Native.IFC_PartInstType*)((byte*)src - 4);
                *(int*)((byte*)src + offset) = *(int*)src;
            } while (src != _First);
        }
        return result;
    }

    static internal unsafe sbyte** joz(sbyte** _First, sbyte** _Last, sbyte** _Dest, std.dz* allocator, std._Scalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Forward pointer copy like jow, for sbyte pointers, returning the end of the written
        // block.
        uint count = (uint)(int)(((byte*)_Last - (byte*)_First) >> 2);
        int bytes = (int)count * 4;
        sbyte** end = (sbyte**)((byte*)_Dest + bytes);
        if (count > 0u)
            memmove_s((void*)_Dest, (uint)bytes, (void*)_First, (uint)bytes);
        return end;
    }

    static internal unsafe Native.Point* jpc(Native.Point* _First, Native.Point* _Last, Native.Point* _Dest, std.random_access_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Backward element-wise copy of 40-byte Points through koo, from the last element down;
        // the result is _Dest minus the whole number of 40-byte elements, so three Points give
        // _Dest-120.
        Native.Point* result = (Native.Point*)((byte*)_Dest - ((byte*)_Last - (byte*)_First) / 40 * 40);
        Native.Point* src = _Last;
        if (_First != _Last)
        {
            long offset = (byte*)_Dest - (byte*)_Last;
            do
            {
                src = (Native.Point*)((byte*)src - 40);
                koo((Native.Point*)((byte*)src + offset), src);
            } while (src != _First);
        }
        return result;
    }

    static internal unsafe Native.IfcBaseGeometricItem** jpe(Native.IfcBaseGeometricItem** _First, Native.IfcBaseGeometricItem** _Last, Native.IfcBaseGeometricItem** _Dest, std.random_access_iterator_tag iteratorTag, std._Scalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Same backward block copy as jov; jpf below repeats it for placement pointers.
        int count = (int)(((byte*)_Last - (byte*)_First) >> 2);
        int bytes = count * 4;
        Native.IfcBaseGeometricItem** dest = (Native.IfcBaseGeometricItem**)((byte*)_Dest - bytes);
        if (count > 0)
            memmove_s((void*)dest, (uint)bytes, (void*)_First, (uint)bytes);
        return dest;
    }

    static internal unsafe Native.IfcBaseAxis2Placement** jpf(Native.IfcBaseAxis2Placement** _First, Native.IfcBaseAxis2Placement** _Last, Native.IfcBaseAxis2Placement** _Dest, std.random_access_iterator_tag iteratorTag, std._Scalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        int count = (int)(((byte*)_Last - (byte*)_First) >> 2);
        int bytes = count * 4;
        Native.IfcBaseAxis2Placement** dest = (Native.IfcBaseAxis2Placement**)((byte*)_Dest - bytes);
        if (count > 0)
            memmove_s((void*)dest, (uint)bytes, (void*)_First, (uint)bytes);
        return dest;
    }

    static internal unsafe void jpg(Native.Point* _Ptr, Native.Point* _Val)
    {
        // Constructs a Point at _Ptr from _Val via kom when _Ptr is not null. If kom throws,
        // constructed stays false and the finally block frees _Ptr before the exception continues.
        // A null _Ptr still sets constructed, so nothing is freed.
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                kom(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    static internal unsafe void jph(std.es* _Ptr, std.es* _Val)
    {
        // Same guarded construction for std.es through jkt.
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                jkt(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    static internal unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr) => ogl(_Str, _SubStr);

    /// <summary>
    /// TCSINC and TCLEN hand the string to the multibyte routines _mbsinc and _mbclen as unsigned
    /// bytes.
    /// </summary>
    static internal unsafe sbyte* TCSINC(sbyte* _s1) => (sbyte*)_mbsinc((byte*)_s1);

    static internal unsafe uint TCLEN(sbyte* _s1) => _mbclen((byte*)_s1);

    /// <summary>
    /// Returns 0 for a null string instead of calling strlen.
    /// </summary>
    static internal unsafe int LSTRLEN(sbyte* _s1) => _s1 != null ? (int)strlen(_s1) : 0;

    static internal unsafe int DeleteFile(sbyte* lpFileName) => DeleteFileA(lpFileName);

    /// <summary>
    /// localtime and time forward to the 64-bit time functions.
    /// </summary>
    static internal unsafe tm* localtime(long* _Time) => _localtime64(_Time);

    static internal unsafe long time(long* _Time) => _time64(_Time);

    static internal unsafe uint jps(std.hl* self)
    {
        // Returns the number of 28-byte elements between the storage start at offset 12 and the
        // limit at offset 20; no storage gives 0. After jpz(self, 5) this is (5*28)/28 = 5.
        int first = *(int*)((byte*)self + 12);
        if (first == 0)
            return 0u;
        return (uint)((*(int*)((byte*)self + 20) - first) / 28);
    }

    static internal unsafe std.hm* jpt(std.hl* self, std.hm* result)
    {
        // Builds an iterator from the address at offset 12 through jrg, which range-checks it
        // against the same container; jpu does the same with offset 16.
        jrg((std.ho*)result, (std.ak*)*(int*)((byte*)self + 12), (std._Container_base_aux*)self);
        return result;
    }

    static internal unsafe std.hm* jpu(std.hl* self, std.hm* result)
    {
        jrg((std.ho*)result, (std.ak*)*(int*)((byte*)self + 16), (std._Container_base_aux*)self);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jpz(std.hl* self, uint _Capacity)
    {
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        if (_Capacity == 0u)
            return false;
        if (153391689u < _Capacity)
            jqe();
        std.ak* storage = jsq(_Capacity, 0);
        *(int*)((byte*)self + 12) = (int)storage;
        *(int*)((byte*)self + 16) = (int)storage;
        *(int*)((byte*)self + 20) = (int)((byte*)storage + (int)_Capacity * 28);
        return true;
    }

    /// <summary>
    /// Destroys the given elements through jsm, passing the allocator at offset 8.
    /// </summary>
    static internal unsafe void jqa(std.hl* self, std.ak* _First, std.ak* _Last) => jsm(_First, _Last, (std.fk*)((byte*)self + 8));

    static internal unsafe void jqb(std.hl* self)
    {
        // Destroys the live elements between offsets 12 and 16 before deleting the block, then
        // zeroes all three addresses so the container reads as empty even when it had no storage.
        int first = *(int*)((byte*)self + 12);
        if (first != 0)
        {
            jsm((std.ak*)first, (std.ak*)*(int*)((byte*)self + 16), (std.fk*)((byte*)self + 8));
            delete((void*)*(int*)((byte*)self + 12));
        }
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
    }

    static internal unsafe std.ak* jqd(std.hl* self, std.ak* _Ptr, uint _Count, std.ak* _Val)
    {
        // Fills _Count elements starting at _Ptr with copies of _Val via jsp and returns the
        // address just past them, _Ptr + _Count*28.
        jsp(_Ptr, _Count, _Val, (std.fk*)((byte*)self + 8));
        return (std.ak*)((byte*)_Ptr + (int)(_Count * 28u));
    }

    static internal unsafe std.fi* jqg(std.fi* self, std.fk* _Al)
    {
        // Allocates a one-word helper through jog, stores a back-pointer to self in it, then
        // stores the helper's address in self's first word. If jog returns null, the first word
        // becomes 0. If anything throws before constructed is set, the finally block deletes the
        // memory.
        void* memory = (void*)jog(1u, 0);
        std._Aux_cont* aux = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)self;
                aux = (std._Aux_cont*)memory;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(memory, memory);
        }
        *(int*)self = (int)aux;
        return self;
    }

    static internal unsafe std.fi* jqg(std.fi* self, std.fi* _Right)
    {
        // Same helper setup as the first overload; _Right is not read.
        void* memory = (void*)jog(1u, 0);
        std._Aux_cont* aux = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)self;
                aux = (std._Aux_cont*)memory;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(memory, memory);
        }
        *(int*)self = (int)aux;
        return self;
    }

    /// <summary>
    /// Inequality as the negation of the checked equality jrc; jqn does the same for mf through
    /// jrd.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] static internal unsafe bool jqk(std.me* self, std.me* _Right) => !jrc(self, _Right);

    [return: MarshalAs(UnmanagedType.U1)] static internal unsafe bool jqn(std.mf* self, std.mf* _Right) => !jrd(self, _Right);

    static internal unsafe std.fz* jqo(std.fz* self)
    {
        // Pre-increments through jqp and returns the same iterator.
        jqp((std.ga*)self);
        return self;
    }

    static internal unsafe std.ga* jqp(std.ga* self)
    {
        // Checked pre-increment: rejects an unbound iterator and one already at or past the end
        // address at offset 16 of the object returned by jiy, then advances one 4-byte element.
        // jqr, jqv, jqw and jsr below apply the same checks.
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        if ((uint)*(int*)((byte*)self + 4) >= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) += 4;
        return self;
    }

    static internal unsafe std.gc* jqr(std.gc* self)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        if ((uint)*(int*)((byte*)self + 4) >= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) += 4;
        return self;
    }

    static internal unsafe std.fs* jqv(std.fs* self)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        if ((uint)*(int*)((byte*)self + 4) >= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) += 4;
        return self;
    }

    static internal unsafe std.fq* jqw(std.fq* self)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        if ((uint)*(int*)((byte*)self + 4) >= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) += 4;
        return self;
    }

    static internal unsafe std.fw* jqy(std.dm.iterator* self) => jnl((std.dm.const_iterator*)self);

    /// <summary>
    /// Zeroes both words, leaving an unbound iterator that the checked operations reject.
    /// </summary>
    static internal unsafe std.ge* jqz(std.ge* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Frees _Ptr; the allocator and count are not used.
    /// </summary>
    static internal unsafe void jra(std.fk* allocator, std.ak* _Ptr, uint count) => delete((void*)_Ptr);

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jrc(std.me* self, std.me* _Right)
    {
        // A container word of 4294967292 bypasses the container check, so such an iterator can be
        // compared with any other. Any other value must be nonzero and match _Right's before the
        // addresses are compared.
        int container = *(int*)self;
        if ((uint)container != 4294967292u)
        {
            if (container == 0 || container != *(int*)_Right)
                _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jrd(std.mf* self, std.mf* _Right)
    {
        int container = *(int*)self;
        if ((uint)container != 4294967292u)
        {
            if (container == 0 || container != *(int*)_Right)
                _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    static internal unsafe std.ak* jre(std.hm* self) => jrh((std.ho*)self);

    /// <summary>
    /// The container word is cleared first, so a rejected iterator stays unbound. _Ptr must lie
    /// within [start, end] of the container at offsets 12 and 16, end included, so an end iterator
    /// is valid. The iterator then takes the container's first word as its owner.
    /// </summary>
    static internal unsafe std.ho* jrg(std.ho* self, std.ak* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();
        *(int*)self = *(int*)_Pvector;
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Checked dereference: returns the element address only for a bound iterator that lies before
    /// the end address, so the end iterator cannot be dereferenced.
    /// </summary>
    static internal unsafe std.ak* jrh(std.ho* self)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        if ((uint)*(int*)((byte*)self + 4) >= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16))
            _invalid_parameter_noinfo();
        return (std.ak*)*(int*)((byte*)self + 4);
    }

    static internal unsafe int jri(std.ho* self, std.ho* _Right)
    {
        // Distance in 28-byte elements after checking that both iterators share a container;
        // addresses 56 bytes apart give 2, and the sign shows which one is further along.
        int container = *(int*)self;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 28;
    }

    [return: MarshalAs(UnmanagedType.U1)] static internal unsafe bool jrj(std.ho* self, std.ho* _Right) => !jrl(self, _Right);

    static internal unsafe std.gs* jqx(std.gs* self)
    {
        // Advances a gs iterator through jrn's 224-byte step.
        jrn((std.gt*)self);
        return self;
    }

    static internal unsafe std.ho* jrk(std.ho* self, int _Off)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        // The arithmetic is unsigned, so a negative offset wraps and lowers the address: _Off = -1
        // gives delta 0xFFFFFFE4, and adding it subtracts 28. The target must stay within the
        // start at offset 12 and the end at offset 16 of the container, end included.
        uint delta = (uint)(_Off * 28);
        uint target = delta + (uint)*(int*)((byte*)self + 4);
        if (target > (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16) || target < (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 12))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) += (int)delta;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool jrl(std.ho* self, std.ho* _Right)
    {
        int container = *(int*)self;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
    }

    static internal unsafe std.gm* jrm(std.gm* self)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        // Checked pre-decrement: refuses to step back from the start address at offset 12, then
        // moves back one 40-byte element.
        if ((uint)*(int*)((byte*)self + 4) <= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 12))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) -= 40;
        return self;
    }

    static internal unsafe std.gt* jrn(std.gt* self)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        if ((uint)*(int*)((byte*)self + 4) >= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) += 224;
        return self;
    }

    static internal unsafe int jro(std.me* self, std.me* _Right)
    {
        int container = *(int*)self;
        if ((uint)container != 4294967292u)
        {
            if (container == 0 || container != *(int*)_Right)
                _invalid_parameter_noinfo();
        }
        // Returns the raw byte difference between the two addresses, not an element count, after
        // the same container check as jrc.
        return *(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4);
    }

    static internal unsafe std.fh* jrt(std.fh* self, std.mg _First, std.mg _Last)
    {
        // Passes an input_iterator_tag so the range is handled by jsw; jrv, jtt and jtu dispatch
        // the same way to jsx, jub and juc.
        std.input_iterator_tag tag = default(std.input_iterator_tag);
        return jsw(self, _First, _Last, tag);
    }

    static internal unsafe std.fh* jrv(std.fh* self, std.me _First, std.me _Last)
    {
        std.input_iterator_tag tag = default(std.input_iterator_tag);
        return jsx(self, _First, _Last, tag);
    }

    static internal unsafe std.mj* jsh(std.mj* self, Native.IFC_PartInstType _Val1, int _Val2)
    {
        *(int*)self = (int)_Val1;
        *(int*)((byte*)self + 4) = _Val2;
        return self;
    }

    static internal unsafe std.fw* jsi(std.fw* self, std.mj* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        return self;
    }

    static internal unsafe void jsm(std.ak* _First, std.ak* _Last, std.fk* _Al)
    {
        // Calls kml on each 28-byte element in [_First, _Last); the allocator is unused and an
        // empty range does nothing.
        std.ak* cur = _First;
        if (_First != _Last)
        {
            do
            {
                kml(cur);
                cur = (std.ak*)((byte*)cur + 28);
            } while (cur != _Last);
        }
    }

    static internal unsafe std.ak* jsn(std.hl* self, std.ak* _First, std.ak* _Last, std.ak* _Ptr) => jtk(_First, _Last, _Ptr, (std.fk*)((byte*)self + 8));

    static internal unsafe std.gx* jsr(std.gx* self)
    {
        if (*(int*)self == 0)
            _invalid_parameter_noinfo();
        if ((uint)*(int*)((byte*)self + 4) >= (uint)*(int*)((byte*)jiy((std._Iterator_base_aux*)self) + 16))
            _invalid_parameter_noinfo();
        *(int*)((byte*)self + 4) += 4;
        return self;
    }

    static internal unsafe Native.IFC_PartInstType* jti(Native.IFC_PartInstType* _First, Native.IFC_PartInstType* _Last, Native.IFC_PartInstType* _Val, int* distanceTag)
    {
        // Binary search over sorted 4-byte values for the first position whose value is not less
        // than *_Val. For values 1,3,5,7 and a target of 5, count starts at 4 and the middle value
        // 5 is not less, so count becomes 2. The next middle value 3 is less, so _First moves to
        // the 5 and count becomes 0. When every value is smaller, _Last is returned, and
        // distanceTag is not read.
        int count = (int)(((byte*)_Last - (byte*)_First) >> 2);
        if (0 < count)
        {
            int value = *(int*)_Val;
            do
            {
                int half = count / 2;
                Native.IFC_PartInstType* middle = (Native.IFC_PartInstType*)((byte*)_First + half * 4);
                if (*(int*)middle < value)
                {
                    _First = (Native.IFC_PartInstType*)((byte*)middle + 4);
                    count = count - half - 1;
                }
                else
                {
                    count = half;
                }
            } while (0 < count);
        }
        return _First;
    }

    static internal unsafe void jtl(std.ak* _First, std.ak* _Last, std.ak* _Val)
    {
        // Calls mfx on each 28-byte element with the same _Val.
        while (_First != _Last)
        {
            mfx(_First, _Val);
            _First = (std.ak*)((byte*)_First + 28);
        }
    }

    static internal unsafe std.fh* jtt(std.fh* self, std.mf _First, std.mf _Last, std.mg _First2, std.mg _Last2)
    {
        std.input_iterator_tag tag = default(std.input_iterator_tag);
        return jub(self, _First, _Last, _First2, _Last2, tag);
    }

    static internal unsafe std.fh* jtu(std.fh* self, std.mf _First, std.mf _Last, std.me _First2, std.me _Last2)
    {
        std.input_iterator_tag tag = default(std.input_iterator_tag);
        return juc(self, _First, _Last, _First2, _Last2, tag);
    }

    static internal unsafe std.ak* jtx(std.ak* _First, std.ak* _Last, std.ak* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag ptrTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Forward element-wise copy via mfx(destination, source), returning the address after the
        // last element written.
        while (_First != _Last)
        {
            mfx(_Dest, _First);
            _Dest = (std.ak*)((byte*)_Dest + 28);
            _First = (std.ak*)((byte*)_First + 28);
        }
        return _Dest;
    }

    static internal unsafe std.ak* jtz(std.ak* _First, std.ak* _Last, std.ak* _Dest, std.forward_iterator_tag iteratorTag, std._Swap_move_tag moveTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Walks both ranges from their ends toward the front, calling mgd for each pair of 28-byte
        // elements, so an overlapping upward shift reads each source before it is overwritten. It
        // returns the start of the destination block.
        while (_Last != _First)
        {
            _Last = (std.ak*)((byte*)_Last - 28);
            _Dest = (std.ak*)((byte*)_Dest - 28);
            mgd(_Dest, _Last);
        }
        return _Dest;
    }
}
