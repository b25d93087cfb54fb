/*
 * Manages growable arrays laid out as raw 32-bit records, and the checked iterators that walk
 * them. Each array record holds a proxy pointer in word 0, an allocator at offset 8, and three
 * element pointers at offsets 12, 16 and 20, here called first, last and end. Buy routines
 * allocate capacity and leave first equal to last, so the array starts empty. Tidy routines
 * destroy whatever lies in [first, last), free the buffer and null all three pointers.
 * Init...Proxy routines give the record a one-word proxy that points back at it, and iterators
 * copy that proxy into word 0 as an owner tag and keep their element pointer in word 4. Every
 * iterator operation first checks the tag and the range, and reports a failed check through
 * _invalid_parameter_noinfo before doing its arithmetic.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Each failed check in this file calls this with no arguments and ignores any outcome, so the
    /// caller is not told which check failed or what value caused it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Reserves room for _Capacity 4-byte pointers in an empty array. first and last both point at
    /// the buffer start, and end points _Capacity * 4 bytes further on. It returns true only when a
    /// buffer was requested. The three fields are cleared before anything else, so the
    /// zero-capacity return leaves null pointers rather than whatever the record held before.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BuyPointerVector(std.ev* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
        // Zero capacity allocates nothing and leaves all three pointers null, so the tidy routines
        // see an empty vector.
        if (_Capacity == 0u)
        {
            // Returning false here tells the caller that no storage exists. Begin and end
            // iterators on such an array are built from null pointers.
            return false;
        }

        // 1073741823 is the largest count whose byte size still fits in 32 bits: 1073741823 * 4 =
        // 4294967292. Anything larger would wrap the size computed below.
        if (1073741823u < _Capacity)
        {
            // An oversized request is handed to jkq before any memory is requested. The shown code
            // does not branch on any result from it.
            jkq();
        }

        // For _Capacity 5, the buffer is requested with count 5, and end is then set 20 bytes past
        // first while last stays equal to first.
        sbyte** buffer = joj(_Capacity, 0);
        *(int*)((byte*)vector + 12) = (int)buffer;
        *(int*)((byte*)vector + 16) = (int)buffer;
        *(int*)((byte*)vector + 20) = (int)((byte*)buffer + _Capacity * 4u);
        // The true result means first, last and end are all non-null, with last equal to first
        // until elements are added.
        return true;
    }

    /// <summary>
    /// Frees the pointer buffer without destroying elements, since raw pointers need no
    /// destruction. It then nulls all three fields, so calling it twice is harmless.
    /// </summary>
    internal static unsafe void TidyPointerVector(std.ev* vector)
    {
        // The pointer fields are plain 32-bit integers in this layout, so they are read as words
        // and cast back to pointers.
        uint first = (uint)*(int*)((byte*)vector + 12);
        // A null first means nothing was ever bought, so there is nothing to free.
        if (first != 0u)
        {
            // Only the address at offset 12 is freed. last and end point into the same block and
            // are never freed on their own.
            delete((void*)first);
        }

        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
    }

    /// <summary>
    /// Allocates the one-word auxiliary proxy and points it back at the vector. It then stores the
    /// proxy in the vector's first word, which iterators copy as their owner tag.
    /// </summary>
    internal static unsafe std.dx* InitPointerVectorProxy(std.dx* vector, std.dz* _Al)
    {
        // One unit is requested from jog. The only thing then written into the block is a single
        // 32-bit back pointer to the record.
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        // allocated keeps the raw block address apart from container, so the finally block can
        // release it even though container is only assigned inside the try.
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        // The flag stays false only if an exception escapes before the proxy is recorded. In that
        // case the finally block returns the allocation.
        bool constructed = false;
        try
        {
            // A null allocation is tolerated here. The vector then gets a null proxy, and every
            // checked iterator built on it reports an invalid parameter.
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // delete receives the block address twice here, once as the typed pointer and once
                // as the raw allocation.
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        // The record pointer passed in is returned unchanged, so a caller can chain construction.
        return vector;
    }

    /// <summary>
    /// The _Right record is never read. The new record gets its own fresh proxy that points at
    /// itself, so iterators taken from the copy and from _Right carry different tags, and comparing
    /// them is reported.
    /// </summary>
    [SpecialName]
    internal static unsafe std.dx* InitPointerVectorProxy(std.dx* vector, std.dx* _Right)
    {
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        bool constructed = false;
        try
        {
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        return vector;
    }

    /// <summary>
    /// Elements are 40 bytes, so capacity is (end - first) / 40. For example, an end 400 bytes past
    /// first gives 10.
    /// </summary>
    internal static unsafe uint PointVectorCapacity(std.es* vector)
    {
        // As in the other routines, the word at offset 12 is read as unsigned so that a zero value
        // can be tested as the unallocated state.
        uint first = (uint)*(int*)((byte*)vector + 12);
        int capacity;
        // An unallocated vector reports capacity 0 rather than computing from null pointers.
        if (first == 0u)
        {
            capacity = 0;
        }
        else
        {
            // The subtraction is signed 32-bit arithmetic and the division truncates. A buffer set
            // up by BuyPointVector always leaves a gap that is an exact multiple of 40.
            capacity = (*(int*)((byte*)vector + 20) - (int)first) / 40;
        }

        return (uint)capacity;
    }

    /// <summary>
    /// Begin and end iterators are built from the first (offset 12) and last (offset 16) pointers,
    /// and are tagged with this vector's proxy.
    /// </summary>
    internal static unsafe std.gl* PointVectorBegin(std.es* vector, std.gl* result)
    {
        // The array record itself is passed as the container. ConstructPointIterator reads the
        // proxy from its word 0 and the bounds from offsets 12 and 16, so this overload and the gm
        // overload yield the same two words.
        ConstructPointIterator((std.gm*)result, (Native.Point*)*(int*)((byte*)vector + 12), (std._Container_base_aux*)vector);
        return result;
    }

    /// <summary>
    /// The gl overload casts its result to gm, so both iterator types share one layout: the owner
    /// tag in word 0 and the element pointer in word 4.
    /// </summary>
    internal static unsafe std.gm* PointVectorBegin(std.es* vector, std.gm* result)
    {
        ConstructPointIterator(result, (Native.Point*)*(int*)((byte*)vector + 12), (std._Container_base_aux*)vector);
        return result;
    }

    internal static unsafe std.gl* PointVectorEnd(std.es* vector, std.gl* result)
    {
        // End is built from last, not from the capacity end at offset 20. Iteration therefore
        // covers only constructed points, and ConstructPointIterator accepts a pointer equal to
        // last.
        ConstructPointIterator((std.gm*)result, (Native.Point*)*(int*)((byte*)vector + 16), (std._Container_base_aux*)vector);
        return result;
    }

    internal static unsafe std.gm* PointVectorEnd(std.es* vector, std.gm* result)
    {
        ConstructPointIterator(result, (Native.Point*)*(int*)((byte*)vector + 16), (std._Container_base_aux*)vector);
        return result;
    }

    /// <summary>
    /// Same scheme as BuyPointerVector with 40-byte points. _Capacity 3 gives end 120 bytes past
    /// first, while last stays at first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BuyPointVector(std.es* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }

        // 107374182 * 40 = 4294967280, the largest point count whose byte size fits in 32 bits.
        if (107374182u < _Capacity)
        {
            // Requests above the limit go to jlf before any allocation is made.
            jlf();
        }

        // jok receives the element count, not a byte count. The byte size appears only in the end
        // pointer computed below.
        Native.Point* buffer = jok(_Capacity, 0);
        *(int*)((byte*)vector + 12) = (int)buffer;
        *(int*)((byte*)vector + 16) = (int)buffer;
        *(int*)((byte*)vector + 20) = (int)((byte*)buffer + _Capacity * 40u);
        return true;
    }

    /// <summary>
    /// Destroys points in [_First, _Last) using the allocator stored at offset 8. It does not free
    /// the storage.
    /// </summary>
    internal static unsafe void DestroyPointRange(std.es* vector, Native.Point* _First, Native.Point* _Last)
    {
        // The allocator is passed by address, as a pointer into the array record at offset 8, not
        // as a copy.
        jnz(_First, _Last, (std.ef*)((byte*)vector + 8));
    }

    /// <summary>
    /// Resets the point array to the unallocated state. After it runs, PointVectorCapacity reports
    /// 0 and BuyPointVector can be called again on the same record.
    /// </summary>
    internal static unsafe void TidyPointVector(std.es* vector)
    {
        // Elements from first up to last are destroyed before the buffer is freed. The range stops
        // at last, not end, because slots past last were never constructed.
        uint first = (uint)*(int*)((byte*)vector + 12);
        if (first != 0u)
        {
            jnz((Native.Point*)first, (Native.Point*)*(int*)((byte*)vector + 16), (std.ef*)((byte*)vector + 8));
            // The buffer is freed only after jnz has processed the points, because those points
            // lie inside this buffer.
            delete((void*)*(int*)((byte*)vector + 12));
        }

        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
    }

    /// <summary>
    /// Constructs _Count copies of *_Val starting at _Ptr and returns the slot just past them. For
    /// example, 3 copies advance the pointer by 120 bytes.
    /// </summary>
    internal static unsafe Native.Point* FillPoints(std.es* vector, Native.Point* _Ptr, uint _Count, Native.Point* _Val)
    {
        // The allocator at offset 8 is passed along with the fill arguments. With _Count 0 the
        // returned pointer equals _Ptr.
        joc(_Ptr, _Count, _Val, (std.ef*)((byte*)vector + 8));
        // The result is computed from _Count alone, not from anything joc returns, so a caller can
        // store it as the new last pointer.
        return (Native.Point*)((byte*)_Ptr + _Count * 40u);
    }

    /// <summary>
    /// Same proxy setup as for the pointer array. _Al is not read, and word 0 of the record
    /// receives the proxy or null.
    /// </summary>
    internal static unsafe std.ed* InitPointVectorProxy(std.ed* vector, std.ef* _Al)
    {
        // The proxy block is one word whichever array type owns it, because it only stores the
        // back pointer.
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        bool constructed = false;
        try
        {
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        return vector;
    }

    /// <summary>
    /// As with the other copying overload, _Right is ignored and the new record is tagged with a
    /// proxy of its own.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ed* InitPointVectorProxy(std.ed* vector, std.ed* _Right)
    {
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        bool constructed = false;
        try
        {
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        return vector;
    }

    /// <summary>
    /// Elements of this array are records typed std.es, 24 bytes each. Begin wraps the first
    /// pointer at offset 12 and is tagged with this array's proxy.
    /// </summary>
    internal static unsafe std.gq* NestedVectorBegin(std.go* vector, std.gq* result)
    {
        // ConstructNestedIterator accepts first even when first equals last, so begin on an empty
        // array is valid and equals end.
        ConstructNestedIterator(result, (std.es*)*(int*)((byte*)vector + 12), (std._Container_base_aux*)vector);
        return result;
    }

    internal static unsafe std.gq* NestedVectorEnd(std.go* vector, std.gq* result)
    {
        // End wraps last at offset 16, which ConstructNestedIterator accepts as the one-past
        // position.
        ConstructNestedIterator(result, (std.es*)*(int*)((byte*)vector + 16), (std._Container_base_aux*)vector);
        return result;
    }

    /// <summary>
    /// Same layout as the other Buy routines, with 24-byte elements. _Capacity 2 sets end 48 bytes
    /// past first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BuyNestedVector(std.go* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }

        // 178956970 * 24 = 4294967280. Each element is a 24-byte point vector, and this is the
        // largest count whose size fits in 32 bits.
        if (178956970u < _Capacity)
        {
            // Requests above the limit go to jlo before any allocation is made.
            jlo();
        }

        // jol receives the element count. The returned buffer is recorded as first and last,
        // leaving the array empty.
        std.es* buffer = jol(_Capacity, 0);
        *(int*)((byte*)vector + 12) = (int)buffer;
        *(int*)((byte*)vector + 16) = (int)buffer;
        *(int*)((byte*)vector + 20) = (int)((byte*)buffer + _Capacity * 24u);
        return true;
    }

    /// <summary>
    /// Each inner point vector in [first, last) is destroyed first, so its own storage is released
    /// before the outer buffer is freed.
    /// </summary>
    internal static unsafe void TidyNestedVector(std.go* vector)
    {
        uint first = (uint)*(int*)((byte*)vector + 12);
        if (first != 0u)
        {
            // joe receives [first, last) and the allocator at offset 8. Only elements up to last
            // are passed, matching what was constructed.
            joe((std.es*)first, (std.es*)*(int*)((byte*)vector + 16), (std.ek*)((byte*)vector + 8));
            delete((void*)*(int*)((byte*)vector + 12));
        }

        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
    }

    /// <summary>
    /// Same proxy setup as the other arrays. _Al is not read, and the record's word 0 receives the
    /// proxy.
    /// </summary>
    internal static unsafe std.ei* InitNestedVectorProxy(std.ei* vector, std.ek* _Al)
    {
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        bool constructed = false;
        try
        {
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        return vector;
    }

    /// <summary>
    /// _Right is not read, so the new record gets a proxy distinct from _Right's.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ei* InitNestedVectorProxy(std.ei* vector, std.ei* _Right)
    {
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        bool constructed = false;
        try
        {
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        return vector;
    }

    /// <summary>
    /// Same scheme with 224-byte elements. _Capacity 4 gives end 896 bytes past first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BuyBoundaryVector(std.gr* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }

        // 19173961 * 224 = 4294967264, the largest count of 224-byte boundaries whose size fits in
        // 32 bits.
        if (19173961u < _Capacity)
        {
            // Requests above the limit go to jlv before any allocation is made.
            jlv();
        }

        // jom receives the element count, and the byte span is computed below as _Capacity * 224.
        Native.SimplifiedSpaceBoundary* buffer = jom(_Capacity, 0);
        *(int*)((byte*)vector + 12) = (int)buffer;
        *(int*)((byte*)vector + 16) = (int)buffer;
        *(int*)((byte*)vector + 20) = (int)((byte*)buffer + _Capacity * 224u);
        return true;
    }

    /// <summary>
    /// Resets the boundary array so that first, last and end are all null whether or not storage
    /// existed.
    /// </summary>
    internal static unsafe void TidyBoundaryVector(std.gr* vector)
    {
        uint first = (uint)*(int*)((byte*)vector + 12);
        if (first != 0u)
        {
            // Boundaries are destroyed through the allocator at offset 8 before their buffer is
            // freed.
            jof((Native.SimplifiedSpaceBoundary*)first, (Native.SimplifiedSpaceBoundary*)*(int*)((byte*)vector + 16), (std.ep*)((byte*)vector + 8));
            delete((void*)*(int*)((byte*)vector + 12));
        }

        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
    }

    /// <summary>
    /// Same proxy setup as the other arrays. _Al is not read.
    /// </summary>
    internal static unsafe std.en* InitBoundaryVectorProxy(std.en* vector, std.ep* _Al)
    {
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        bool constructed = false;
        try
        {
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        return vector;
    }

    /// <summary>
    /// _Right is not read, and the record is given a fresh proxy of its own.
    /// </summary>
    [SpecialName]
    internal static unsafe std.en* InitBoundaryVectorProxy(std.en* vector, std.en* _Right)
    {
        void* proxy = (void*)jog(1u, 0);
        std._Aux_cont* container;
        std._Aux_cont* allocated = (std._Aux_cont*)proxy;
        bool constructed = false;
        try
        {
            if (proxy != null)
            {
                *(int*)proxy = (int)vector;
                container = (std._Aux_cont*)proxy;
            }
            else
            {
                container = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, proxy);
            }
        }

        *(int*)vector = (int)container;
        return vector;
    }

    /// <summary>
    /// Checked dereference. The iterator must carry a proxy (word 0) and its pointer (word 4) must
    /// be below the limit read at offset 16 of jiy's result, so the end position cannot be read.
    /// </summary>
    internal static unsafe Native.Point* PointIteratorDereference(std.gm* iterator)
    {
        // valid only records whether the owner tag is nonzero. It is tested as a byte, which for 0
        // and 1 gives the same answer as the int.
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        // An iterator built on a record whose word 0 was zero fails here, since it carries no tag.
        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        // The comparison is unsigned. A pointer equal to the limit is reported, and so is any
        // pointer above it.
        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        // The pointer returned is the element's own address inside the buffer, taken from word 4
        // without any further offset.
        return (Native.Point*)*(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// Steps one 40-byte point forward. The same checks as dereference apply first, so stepping
    /// past end is rejected.
    /// </summary>
    internal static unsafe std.gm* PointIteratorIncrement(std.gm* iterator)
    {
        // Runs the same tag and range checks as PointIteratorDereference, so the position being
        // left must be a readable point.
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 40;
        // The iterator is changed in place and the same pointer is returned, in the manner of a
        // prefix increment.
        return iterator;
    }

    /// <summary>
    /// Delegates to PointIteratorEquals, so its tag checks run first and iterators from different
    /// arrays are reported before the result is negated.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointIteratorNotEquals(std.gm* iterator, std.gm* _Right)
    {
        return !PointIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Same checks as the point dereference. The result is the address of the 24-byte element
    /// itself.
    /// </summary>
    internal static unsafe std.es* NestedIteratorDereference(std.gq* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (std.es*)*(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// Validates the current position the same way as the nested dereference, before moving.
    /// </summary>
    internal static unsafe std.gq* NestedIteratorIncrement(std.gq* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 24;
        // The step of 24 bytes matches the element size used by BuyNestedVector: three increments
        // from first move 72 bytes.
        return iterator;
    }

    /// <summary>
    /// Negates NestedIteratorEquals, so mismatched or untagged iterators are reported first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NestedIteratorNotEquals(std.gq* iterator, std.gq* _Right)
    {
        return !NestedIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// The count is ignored, because the whole block is released by a single delete.
    /// </summary>
    internal static unsafe void DeallocateListNode(std.fx* allocator, std.dj._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// As with list nodes, count is not read. The whole block at _Ptr goes to one delete, and the
    /// allocator argument is unused.
    /// </summary>
    internal static unsafe void DeallocatePoints(std.ef* allocator, Native.Point* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The pointer may equal last (offset 16), which allows an end iterator, but it may not lie
    /// before first or past last. The owner tag is copied from the vector's proxy word only after
    /// the check.
    /// </summary>
    internal static unsafe std.gm* ConstructPointIterator(std.gm* iterator, Native.Point* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)iterator = 0;
        // A null vector is reported, and is then still read on the next line.
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > *(uint*)((byte*)_Pvector + 16))
        {
            // The bounds come straight from the record passed as _Pvector, at offsets 12 and 16,
            // and not through the proxy.
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)_Pvector;
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        // The tag is the proxy pointer itself, so two iterators match only when they were built
        // from records sharing the same proxy word.
        return iterator;
    }

    /// <summary>
    /// Both iterators must share the same non-null proxy. The byte gap divides exactly by 40:
    /// pointers 200 bytes apart give 5.
    /// </summary>
    internal static unsafe int PointIteratorDifference(std.gm* iterator, std.gm* _Right)
    {
        // The tag is read once and compared with _Right's word 0. A zero tag is reported even when
        // both tags are zero.
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        // A negative result means _Right lies after this iterator.
        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) / 40;
    }

    /// <summary>
    /// Iterators from different vectors, or with no proxy, are reported rather than silently
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointIteratorEquals(std.gm* iterator, std.gm* _Right)
    {
        // Once the tags match, only the element pointers in word 4 are compared, so begin and end
        // of an empty array compare equal.
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Same bounds rule as ConstructPointIterator: _Ptr may run from first through last inclusive,
    /// so an end iterator is accepted.
    /// </summary>
    internal static unsafe std.gq* ConstructNestedIterator(std.gq* iterator, std.es* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)iterator = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > *(uint*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)_Pvector;
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// Same tag check as the point version, then a comparison of the word-4 pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NestedIteratorEquals(std.gq* iterator, std.gq* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// A list iterator may hold any node, including the head. Only the list must be non-null, and
    /// no range check is made.
    /// </summary>
    internal static unsafe std.dm.const_iterator* ConstructListIterator(std.dm.const_iterator* iterator, std.dj._Node* _Pnode, std.dm* _Plist)
    {
        *(int*)iterator = 0;
        *(int*)((byte*)iterator + 4) = (int)_Pnode;
        // The node pointer is stored before this check, so word 4 holds _Pnode even when _Plist is
        // null.
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)_Plist;
        // The tag is taken from the list's word 0, the same slot the array records use for their
        // proxy.
        return iterator;
    }

    /// <summary>
    /// List iterators compare like array iterators: the tags must match and be nonzero, then the
    /// node pointers in word 4 decide.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListIteratorEquals(std.dm.const_iterator* iterator, std.dm.const_iterator* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListIteratorNotEquals(std.dm.const_iterator* iterator, std.dm.const_iterator* _Right)
    {
        // Negates ListIteratorEquals, so its tag checks run first.
        return !ListIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Arrays of IfcRootInstance pointers use the same iterator layout. _Ptr must lie within first
    /// through last of _Pvector.
    /// </summary>
    internal static unsafe std.ga* ConstructInstanceIterator(std.ga* iterator, Native.IfcRootInstance** _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)iterator = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > *(uint*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)_Pvector;
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// Returns the address of the slot, not the IfcRootInstance pointer stored in it, so the caller
    /// reads through the result to reach the instance.
    /// </summary>
    internal static unsafe Native.IfcRootInstance** InstanceIteratorDereference(std.ga* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        // The slot at the limit is rejected, so the end iterator cannot be dereferenced.
        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (Native.IfcRootInstance**)*(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// Both iterators must carry the same nonzero tag. The result is a signed count of 4-byte
    /// slots.
    /// </summary>
    internal static unsafe int InstanceIteratorDifference(std.ga* iterator, std.ga* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        // Pointer elements are 4 bytes, and the arithmetic shift keeps the sign: a gap of -12
        // bytes gives -3.
        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InstanceIteratorNotEquals(std.ga* iterator, std.ga* _Right)
    {
        // Negates InstanceIteratorEquals, so its tag checks apply.
        return !InstanceIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Same construction rule as the other arrays, with 4-byte IfcRootEntity pointer slots.
    /// </summary>
    internal static unsafe std.gc* ConstructEntityIterator(std.gc* iterator, Native.IfcRootEntity** _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)iterator = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > *(uint*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)_Pvector;
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// Returns the slot address. The entity pointer itself is read by the caller.
    /// </summary>
    internal static unsafe Native.IfcRootEntity** EntityIteratorDereference(std.gc* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (Native.IfcRootEntity**)*(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// A gap of 16 bytes gives 4. The shift keeps the sign, so _Right ahead of this iterator gives
    /// a negative count.
    /// </summary>
    internal static unsafe int EntityIteratorDifference(std.gc* iterator, std.gc* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EntityIteratorNotEquals(std.gc* iterator, std.gc* _Right)
    {
        // Negates EntityIteratorEquals, so its tag checks apply.
        return !EntityIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Elements are 4-byte ints, so a gap of 20 bytes gives 5. Both tags must match and be nonzero.
    /// </summary>
    internal static unsafe int ConstIntIteratorDifference(std.gf* iterator, std.gf* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 2;
    }

    /// <summary>
    /// The last readable int is the one just below the limit. An iterator at the limit is reported.
    /// </summary>
    internal static unsafe int* IntIteratorDereference(std.gh* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (int*)*(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// Elements are sbyte* slots of 4 bytes each. _Ptr may equal last, so end iterators can be
    /// built.
    /// </summary>
    internal static unsafe std.gk* ConstructStringIterator(std.gk* iterator, sbyte** _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)iterator = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > *(uint*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)_Pvector;
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// Returns the address of the sbyte* slot, not the character data it points to.
    /// </summary>
    internal static unsafe sbyte** StringIteratorDereference(std.gk* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (sbyte**)*(int*)((byte*)iterator + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringIteratorNotEquals(std.gk* iterator, std.gk* _Right)
    {
        // The result is the negation of jnr's result for the same two iterators.
        return !jnr(iterator, _Right);
    }

    /// <summary>
    /// Boundary elements are 224 bytes. The same inclusive first-through-last rule applies to _Ptr.
    /// </summary>
    internal static unsafe std.gt* ConstructBoundaryIterator(std.gt* iterator, Native.SimplifiedSpaceBoundary* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)iterator = 0;
        if (_Pvector == null || *(uint*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > *(uint*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)_Pvector;
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// Returns the address of the 224-byte boundary element at the iterator's position.
    /// </summary>
    internal static unsafe Native.SimplifiedSpaceBoundary* BoundaryIteratorDereference(std.gt* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (Native.SimplifiedSpaceBoundary*)*(int*)((byte*)iterator + 4);
    }

    internal static unsafe int BoundaryIteratorDifference(std.gt* iterator, std.gt* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        // Boundary elements are 224 bytes, so a gap of 448 bytes is 2 elements.
        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) / 224;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BoundaryIteratorNotEquals(std.gt* iterator, std.gt* _Right)
    {
        // The result is the negation of jns's result for the same two iterators.
        return !jns(iterator, _Right);
    }

    /// <summary>
    /// Same checks as the other dereferences. The result is the address of a 4-byte slot holding an
    /// IfcBaseGeometricItem pointer.
    /// </summary>
    internal static unsafe Native.IfcBaseGeometricItem** GeometricItemIteratorDereference(std.ha* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (Native.IfcBaseGeometricItem**)*(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// A byte gap of 8 gives 2 slots. The tags must match and be nonzero.
    /// </summary>
    internal static unsafe int GeometricItemIteratorDifference(std.ha* iterator, std.ha* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 2;
    }

    /// <summary>
    /// Returns the slot address for an IfcBaseAxis2Placement pointer after the tag and limit
    /// checks.
    /// </summary>
    internal static unsafe Native.IfcBaseAxis2Placement** PlacementIteratorDereference(std.hc* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        if (*(uint*)((byte*)iterator + 4) >= *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        return (Native.IfcBaseAxis2Placement**)*(int*)((byte*)iterator + 4);
    }

    /// <summary>
    /// Same 4-byte slot arithmetic as the other pointer arrays: a gap of 12 bytes gives 3.
    /// </summary>
    internal static unsafe int PlacementIteratorDifference(std.hc* iterator, std.hc* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 2;
    }

    /// <summary>
    /// _Off is scaled to bytes in 32-bit unsigned arithmetic. A negative _Off wraps, and adding the
    /// wrapped value still moves backward: -1 gives 0xFFFFFFD8, which subtracts 40.
    /// </summary>
    internal static unsafe std.gm* PointIteratorAdvance(std.gm* iterator, int _Off)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        uint target;
        // _Off * 40 is computed as an int before the cast, so _Off 2 gives 80, and the target 80
        // bytes ahead must not pass last.
        uint offset = (uint)(_Off * 40);
        // The sum is unsigned. A backward move past address 0 wraps to a very large value, which
        // then fails the upper-bound test.
        target = offset + *(uint*)((byte*)iterator + 4);
        // The target may land anywhere from first (offset 12) to last (offset 16) inclusive.
        // Landing exactly on end is allowed, while a point before begin is rejected.
        if (target > *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16) ||
            target < *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 12))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + (int)offset;
        // The stored pointer is updated with the same offset that was checked, so the iterator
        // ends exactly at the validated target.
        return iterator;
    }

    /// <summary>
    /// Rejects the position equal to the value at offset 24 of jiy's result. Otherwise it returns
    /// the node's payload, which starts 12 bytes into the node after the link words.
    /// </summary>
    internal static unsafe std.fw* ListIteratorDereference(std.dm.const_iterator* iterator)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        // Unlike the array iterators, the only position test is equality with that one value,
        // since list nodes are not laid out in address order.
        if (*(int*)((byte*)iterator + 4) == *(int*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 24))
        {
            _invalid_parameter_noinfo();
        }

        // For a node at address N the payload pointer is N + 12.
        return (std.fw*)(*(int*)((byte*)iterator + 4) + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InstanceIteratorEquals(std.ga* iterator, std.ga* _Right)
    {
        // Same tag rule as the other Equals routines: a nonzero tag that matches _Right's word 0.
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Checks only the tag before moving. The bounds test uses the target position, not the current
    /// one.
    /// </summary>
    internal static unsafe std.gc* EntityIteratorAdvance(std.gc* iterator, int _Off)
    {
        int valid;
        if (*(int*)iterator == 0)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0)
        {
            _invalid_parameter_noinfo();
        }

        uint target;
        // Pointer elements are 4 bytes, so _Off = 3 moves 12 bytes. Wrapping for negative offsets
        // works as in the point case.
        uint offset = (uint)(_Off * 4);
        // As in the point case, the target is formed in unsigned arithmetic and checked against
        // both bounds before the iterator changes.
        target = offset + *(uint*)((byte*)iterator + 4);
        if (target > *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 16) ||
            target < *(uint*)((byte*)jiy((std._Iterator_base_aux*)iterator) + 12))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + (int)offset;
        // Returns the same iterator pointer, now moved by offset bytes.
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EntityIteratorEquals(std.gc* iterator, std.gc* _Right)
    {
        // Entity iterators compare by slot address in word 4 once the tags match.
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Int iterators compare by address once their nonzero tags match. Two end iterators of the
    /// same array compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntIteratorEquals(std.gh* iterator, std.gh* _Right)
    {
        uint proxy = (uint)*(int*)iterator;
        int valid;
        if (proxy == 0u)
        {
            valid = 0;
        }
        else
        {
            valid = 1;
        }

        if ((byte)valid == 0 || (int)proxy != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }
}
