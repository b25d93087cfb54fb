internal partial class Module1
{
    /// <summary>
    /// Has an empty body, so calling it releases nothing. hyb calls it only from its finally block,
    /// when the construction flag was never set.
    /// </summary>
    internal static unsafe void delete(void* ptr, void* place)
    {
    }

    /// <summary>
    /// Zeroes the words at offsets 0, 4 and 8 first, so hxg's release through hxj finds an empty
    /// object and not leftover memory. Afterwards self holds _Right's storage and _Right is left
    /// zeroed.
    /// </summary>
    internal unsafe static std.ce* lei(std.ce* self, std.ce* _Right)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        hxg(self, _Right);
        return self;
    }

    /// <summary>
    /// Does nothing when both pointers are the same object, because releasing self first would
    /// destroy the data it is about to take. Otherwise hxj frees self's storage, the three words
    /// are copied over, and _Right's words are zeroed. The storage then has one owner, and a later
    /// release of _Right frees nothing.
    /// </summary>
    internal unsafe static void hxg(std.ce* self, std.ce* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            hxj(self);
            kbv((std._Container_base0*)self, (std._Container_base0*)_Right);
            *(int*)self = *(int*)_Right;
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            *(int*)((nint)_Right + 8) = 0;
        }
    }

    internal unsafe static void hxh(std.ce* self)
    {
        hxj(self);
    }

    /// <summary>
    /// The word at offset 0 holds the storage start, and zero there means nothing to free. After
    /// freeing, all three words are zeroed, so a second call does nothing and the object reads as
    /// empty.
    /// </summary>
    internal unsafe static void hxj(std.ce* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    internal unsafe static std.bz* hxk(std.bz* self)
    {
        return self;
    }

    internal unsafe static std.cb* hxl(std.cb* self)
    {
        return self;
    }

    /// <summary>
    /// Returns the element address kept in the iterator's first word.
    /// </summary>
    internal unsafe static uint* hxm(std.br* self)
    {
        return *(uint**)self;
    }

    /// <summary>
    /// Compares only the stored address words, so two iterators are unequal exactly when they hold
    /// different addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool hxn(std.br* self, std.br* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static uint* hxo(std.bs* self)
    {
        return *(uint**)self;
    }

    /// <summary>
    /// Moves the stored address forward by 4 bytes, one uint element, and returns the same iterator
    /// so calls can be chained.
    /// </summary>
    internal unsafe static std.bs* hxp(std.bs* self)
    {
        std.bs* ptr = (std.bs*)self;
        *(int*)ptr += 4;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool hxr(std.bt* self, std.bt* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static Native.IFC_PartInstType* hxs(std.bu* self)
    {
        return *(Native.IFC_PartInstType**)self;
    }

    internal unsafe static Native.ElCircuit.enumConductorFunction* hxt(std.bv* self)
    {
        return *(Native.ElCircuit.enumConductorFunction**)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool hxu(std.bv* self, std.bv* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static std.br* hxv(std.br* self)
    {
        std.br* ptr = (std.br*)self;
        *(int*)ptr += 4;
        return self;
    }

    /// <summary>
    /// Equality counterpart of hxr, comparing the first words only.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool hxw(std.bt* self, std.bt* _Right)
    {
        return (*(int*)self == *(int*)_Right) ? true : false;
    }

    internal unsafe static std.bv* hxx(std.bv* self)
    {
        std.bv* ptr = (std.bv*)self;
        *(int*)ptr += 4;
        return self;
    }

    /// <summary>
    /// Passes the word block at offset 12 of self as the allocator argument, so hya and hyc get
    /// self's allocator along with the source range and destination.
    /// </summary>
    internal unsafe static uint* hxy(std.ce* self, std.br _First, std.br _Last, uint* _Ptr)
    {
        return Module1.hya(_First, _Last, _Ptr, (std.bw*)((nint)self + 12));
    }

    /// <summary>
    /// The default tag value only selects the hyc overload and carries no data.
    /// </summary>
    internal unsafe static uint* hya(std.br _First, std.br _Last, uint* _Dest, std.bw* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return Module1.hyc(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// When _Ptr is null nothing is written, but the flag is still set, so no cleanup runs.
    /// Otherwise *_Val is copied into *_Ptr. The flag stays false only if reading or writing
    /// throws, and then the finally block calls the two-argument delete.
    /// </summary>
    internal unsafe static void hyb(uint* _Ptr, uint* _Val)
    {
        uint* target = _Ptr;
        void* place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *_Ptr = *_Val;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(target, place);
            }
        }
    }

    /// <summary>
    /// Uses the C runtime's _mbsinc to step over one whole multibyte character, so a lead byte and
    /// its trail byte are skipped together.
    /// </summary>
    internal unsafe static sbyte* TCSINC(sbyte* _s1)
    {
        return (sbyte*)Module1._mbsinc((byte*)_s1);
    }

    internal unsafe static uint TCLEN(sbyte* _s1)
    {
        return (uint)Module1._mbclen((byte*)_s1);
    }

    internal unsafe static sbyte* TCSSTR(sbyte* _s1, sbyte* _s2)
    {
        return (sbyte*)Module1._mbsstr((byte*)_s1, (byte*)_s2);
    }

    /// <summary>
    /// A null pointer gives 0 instead of being passed to strlen.
    /// </summary>
    internal unsafe static int LSTRLEN(sbyte* _s1)
    {
        return _s1 != null ? (int)Module1.strlen(_s1) : 0;
    }

    /// <summary>
    /// Removes the run of ch that reaches the end of the string by writing a zero at the start of
    /// that run. Any other character resets trailStart, so runs inside the string are kept. Example
    /// with ch ' ': "ab  " marks index 2 and becomes "ab". With firstOneOnly true, trailStart moves
    /// to each later match, so only index 3 is cut, giving "ab ". An empty string is left as it is.
    /// </summary>
    internal unsafe static void removeTrailingChar(sbyte ch, sbyte* pszData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool firstOneOnly)
    {
        sbyte* trailStart = null;
        sbyte* cursor = pszData;
        sbyte current = *pszData;
        if (current != 0)
        {
            do
            {
                if (current == ch)
                {
                    if (trailStart == null || firstOneOnly)
                    {
                        trailStart = cursor;
                    }
                }
                else
                {
                    trailStart = null;
                }
                // Because the cursor advances with _mbsinc, ch is only compared against character
                // starts, never against trail bytes of a multibyte character.
                cursor = (sbyte*)Module1._mbsinc((byte*)cursor);
                current = *cursor;
            }
            while (current != 0);
            // Null here means the string did not end with ch, so nothing is cut.
            if (trailStart != null)
            {
                *trailStart = 0;
            }
        }
    }

    internal unsafe static void removeTrailingSpaces(sbyte* pszData)
    {
        Module1.removeTrailingChar((sbyte)32, pszData, false);
    }

    /// <summary>
    /// Acts only when the very first byte equals ch. ptr2 moves past that character and, unless
    /// firstOneOnly is set, past every ch that follows; the rest is then shifted to the front.
    /// Example: "  ab" with ch ' ' leaves ptr2 at index 2 and moves 3 bytes ("ab" plus terminator),
    /// giving "ab". With firstOneOnly the result is " ab".
    /// </summary>
    internal unsafe static void removeLeadingChar(sbyte ch, sbyte* pszData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool firstOneOnly)
    {
        checked
        {
            sbyte* ptr;
            if (*(ptr = pszData) == ch)
            {
                sbyte* ptr2 = ptr;
                unsafe
                {
                    do
                    {
                        ptr2 = (sbyte*)Module1._mbsinc((byte*)ptr2);
                    }
                    while (!firstOneOnly && *ptr2 == ch);
                    if (ptr2 != ptr)
                    {
                        // memmove is needed because the source and destination overlap. The length
                        // plus one carries the terminating zero along.
                        Module1.memmove((void*)ptr, (void*)ptr2, 1u + Module1.strlen(ptr2));
                    }
                }
            }
        }
    }

    internal unsafe static void removeLeadingSpaces(sbyte* pszData)
    {
        Module1.removeLeadingChar((sbyte)32, pszData, false);
    }

    /// <summary>
    /// Leading space bytes are removed first, then trailing ones. Only byte 32 is stripped, not
    /// tabs or other whitespace.
    /// </summary>
    internal unsafe static void removeSpaces(sbyte* pszData)
    {
        Module1.removeLeadingSpaces(pszData);
        Module1.removeTrailingSpaces(pszData);
    }

    /// <summary>
    /// The search starts at pszBuffer + nStart, but a found pointer becomes an offset from
    /// pszBuffer itself. A hit at pszBuffer + 5 with nStart 3 returns 5, not 2. A null result from
    /// lev becomes -1.
    /// </summary>
    internal unsafe static int find_ch(sbyte* pszBuffer, sbyte ch, int nStart)
    {
        checked
        {
            sbyte* ptr = Module1.lev(pszBuffer + nStart, (int)ch);
            return (ptr != null) ? ((int)(ptr - pszBuffer)) : (-1);
        }
    }

    /// <summary>
    /// _Count counts 2-byte chars, so 10 chars copy 20 bytes. memcpy expects ranges that do not
    /// overlap; hye uses memmove for ranges that may overlap.
    /// </summary>
    internal unsafe static char* hyd(char* _First1, char* _First2, uint _Count)
    {
        return (char*)Module1.memcpy((void*)_First1, (void*)_First2, _Count * 2u);
    }

    internal unsafe static char* hye(char* _First1, char* _First2, uint _Count)
    {
        return (char*)Module1.memmove((void*)_First1, (void*)_First2, _Count * 2u);
    }

    /// <summary>
    /// Narrow counterpart of hye: _Count is a byte count and the ranges may overlap.
    /// </summary>
    internal unsafe static sbyte* hyf(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)Module1.memmove((void*)_First1, (void*)_First2, _Count);
    }

    /// <summary>
    /// icg with false puts self into the empty inline state without freeing anything, as for a
    /// freshly built object. icf then copies from position 0 with a count of uint.MaxValue, so all
    /// of _Right is requested.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.cc* hyg(std.cc* self, std.cc* _Right)
    {
        std.cc* str = (std.cc*)self;
        Module1.icg(str, false, 0);
        Module1.icf(str, _Right, 0, uint.MaxValue);
        return self;
    }

    internal unsafe static std.cc* hyg(std.cc* self)
    {
        std.cc* str = (std.cc*)self;
        Module1.icg(str, false, 0);
        return self;
    }

    /// <summary>
    /// Puts self into the empty inline state without freeing, then the two-argument icf takes over
    /// _Right's contents and leaves _Right empty.
    /// </summary>
    internal unsafe static std.cc* lej(std.cc* self, std.cc* _Right)
    {
        std.cc* str = (std.cc*)self;
        Module1.icg(str, false, 0);
        Module1.icf(str, _Right);
        return self;
    }

    /// <summary>
    /// Passing true lets icg free a heap buffer when the capacity word at offset 20 shows one is in
    /// use.
    /// </summary>
    internal unsafe static void hyh(std.cc* self)
    {
        Module1.icg((std.cc*)self, true, 0);
    }

    internal unsafe static std.cc* hyi(std.cc* self, std.cc* _Right)
    {
        return Module1.icf((std.cc*)self, _Right, 0, uint.MaxValue);
    }

    internal unsafe static sbyte* hyj(std.cc* self)
    {
        return Module1.ich((std.cc*)self);
    }

    /// <summary>
    /// The size is kept at offset 16 of the string object.
    /// </summary>
    internal unsafe static uint hyk(std.cc* self)
    {
        return unchecked((uint)(*(int*)((nint)self + 16)));
    }

    /// <summary>
    /// The string is empty when the size word at offset 16 is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool hyl(std.cc* self)
    {
        return (*(int*)((nint)self + 16) == 0);
    }

    /// <summary>
    /// Wide-character counterpart of hyg: icj resets self to the empty inline state, then ici
    /// copies all of _Right.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.cd* hym(std.cd* self, std.cd* _Right)
    {
        std.cd* wstr = (std.cd*)self;
        Module1.icj(wstr, false, 0);
        Module1.ici(wstr, _Right, 0, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// This overload uses the two-argument ici, which measures _Ptr with wcslen before copying.
    /// </summary>
    internal unsafe static std.cd* hym(std.cd* self, char* _Ptr)
    {
        std.cd* wstr = (std.cd*)self;
        Module1.icj(wstr, false, 0);
        Module1.ici(wstr, _Ptr);
        return self;
    }

    internal unsafe static void hyn(std.cd* self)
    {
        Module1.icj((std.cd*)self, true, 0);
    }

    internal unsafe static std.cd* hyo(std.cd* self, std.cd* _Right)
    {
        return Module1.ici((std.cd*)self, _Right, 0, uint.MaxValue);
    }

    internal unsafe static uint hyp(std.cd* self)
    {
        return unchecked((uint)(*(int*)((nint)self + 16)));
    }

    internal unsafe static void hyq(std.gc* self)
    {
        Module1.hyu((std.gc*)self);
    }

    /// <summary>
    /// Writes the start address from offset 0 into result as a begin iterator and returns result.
    /// </summary>
    internal unsafe static std.dg* hyr(std.gc* self, std.dg* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// The end iterator takes the word at offset 4, the position just past the last element.
    /// </summary>
    internal unsafe static std.dg* hys(std.gc* self, std.dg* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Takes the byte distance from the word at offset 0 to the word at offset 4 and shifts it
    /// right by 2 to count 4-byte elements. Start 0x100 and end 0x10C give 3.
    /// </summary>
    internal unsafe static uint hyt(std.gc* self)
    {
        return unchecked((uint)((*(int*)((nint)self + 4) - *(int*)self) >> 2));
    }

    /// <summary>
    /// Same release steps as hxj: free when the start word is nonzero, then zero all three words.
    /// </summary>
    internal unsafe static void hyu(std.gc* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    internal unsafe static std.eu* hyv(std.eu* self)
    {
        return self;
    }

    /// <summary>
    /// Three zero words describe an object with no storage, which is the state the release
    /// functions test for.
    /// </summary>
    internal unsafe static std.gf* hyw(std.gf* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Appends a copy of *_Val at the end. When _Val points into self's own elements, its position
    /// is saved as an index before hzf runs, and the source is found again from the start pointer
    /// afterwards. This stays correct even if the storage moves. Example: _Val 8 bytes past the
    /// start gives index 2. Growth is requested only when the end word at offset 4 has reached the
    /// capacity word at offset 8.
    /// </summary>
    internal unsafe static void hyx(std.gf* self, Native.IfcRootEntity** _Val)
    {
        if (Module1.hze((std.gf*)self, _Val))
        {
            uint index = (uint)(int)(((nint)_Val - *(int*)self) >> 2);
            if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
            {
                Module1.hzf((std.gf*)self, 1u);
            }
            Module1.iom((std.ew*)((nint)self + 12), *(Native.IfcRootEntity***)((nint)self + 4), *(Native.IfcRootEntity***)self + index);
            *(int*)((nint)self + 4) += 4;
            return;
        }
        if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
        {
            Module1.hzf((std.gf*)self, 1u);
        }
        Module1.iom((std.ew*)((nint)self + 12), *(Native.IfcRootEntity***)((nint)self + 4), _Val);
        *(int*)((nint)self + 4) += 4;
    }

    internal unsafe static void hyy(std.gf* self)
    {
        Module1.hzg((std.gf*)self);
    }

    internal unsafe static std.di* hza(std.gf* self, std.di* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static std.di* hzb(std.gf* self, std.di* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Computes a new capacity of one and a half times the current one, or _Count when that is
    /// larger. Capacity 10 gives half 5 and a grown value of 15, so a request of 12 gets 15 and a
    /// request of 20 gets 20. If adding half would pass the limit constant, grown becomes 0 and
    /// _Count is returned. Capacity 0 also returns _Count.
    /// </summary>
    internal unsafe static uint hzd(std.gf* self, uint _Count)
    {
        uint capacity = unchecked((uint)((*(int*)((nint)self + 8) - *(int*)self) >> 2));
        uint half = capacity >> 1;
        uint grown;
        if (unchecked(1073741823u - half) < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        return (_Count <= grown) ? grown : _Count;
    }

    /// <summary>
    /// True only for addresses from the start up to, but not including, the end word at offset 4.
    /// Spare capacity past the last element counts as outside.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool hze(std.gf* self, Native.IfcRootEntity** _Ptr)
    {
        if (_Ptr >= *((void**)((nint)self + 4)) || (*(Native.IfcRootEntity***)self) > _Ptr)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Frees the block without any per-element step, then zeroes all three words.
    /// </summary>
    internal unsafe static void hzg(std.gf* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    internal unsafe static std.ew* hzh(std.ew* self)
    {
        return self;
    }

    internal unsafe static std.ey* hzi(std.ey* self)
    {
        return self;
    }

    internal unsafe static std.fa* hzj(std.fa* self)
    {
        return self;
    }

    /// <summary>
    /// Leaves all three words zero, the empty state that hzp checks before freeing.
    /// </summary>
    internal unsafe static std.fm* hzk(std.fm* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal unsafe static void hzl(std.fm* self)
    {
        Module1.hzp((std.fm*)self);
    }

    internal unsafe static std.dm* hzm(std.fm* self, std.dm* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static std.dm* hzn(std.fm* self, std.dm* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Same release steps as hzg: free when the start word is nonzero, then zero the three words.
    /// </summary>
    internal unsafe static void hzp(std.fm* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    internal unsafe static std.fc* hzq(std.fc* self)
    {
        return self;
    }

    internal unsafe static std.fj* hzr(std.fj* self)
    {
        *(int*)self = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    internal unsafe static void hzs(std.fj* self)
    {
        Module1.iad((std.fj*)self);
    }

    internal unsafe static std.dp* hzu(std.fj* self, std.dp* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static std.dn* hzu(std.fj* self, std.dn* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static std.dp* hzv(std.fj* self, std.dp* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal unsafe static std.dn* hzv(std.fj* self, std.dn* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Elements here are 40 bytes each, so a 120-byte span from offset 0 to offset 4 gives 3.
    /// </summary>
    internal unsafe static uint hzw(std.fj* self)
    {
        return unchecked((uint)((*(int*)((nint)self + 4) - *(int*)self) / 40));
    }

    /// <summary>
    /// Uses the same self-aliasing rule as hyx, with 40-byte elements. A _Val inside the range is
    /// turned into an index first, and ipj builds the new element from start + index*40 after any
    /// growth by iac. A _Val outside the range is copied through iqd. In both cases the end word
    /// moves 40 bytes afterwards.
    /// </summary>
    internal unsafe static void hzx(std.fj* self, Native.Point* _Val)
    {
        if (Module1.iab((std.fj*)self, _Val))
        {
            uint index = (uint)(int)(((nint)_Val - *(int*)self) / 40);
            if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
            {
                Module1.iac((std.fj*)self, 1u);
            }
            Module1.ipj((std.fe*)((nint)self + 12), (Native.Point*)(*(int*)((nint)self + 4)), (Native.Point*)(*(int*)self + (int)(index * 40u)));
            *((int*)((nint)self + 4)) += 40;
            return;
        }
        if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
        {
            Module1.iac((std.fj*)self, 1u);
        }
        Module1.iqd((Native.Point*)(*(int*)((nint)self + 4)), _Val);
        *((int*)((nint)self + 4)) += 40;
    }

    /// <summary>
    /// Passes the range and the allocator block at offset 12 to imm. iad makes the same call on all
    /// live elements before freeing.
    /// </summary>
    internal unsafe static void hzz(std.fj* self, Native.Point* _First, Native.Point* _Last)
    {
        Module1.imm(_First, _Last, (std.fe*)((nint)self + 12));
    }

    /// <summary>
    /// Same one-and-a-half growth rule as hzd, with capacity measured in 40-byte elements and its
    /// own limit constant.
    /// </summary>
    internal unsafe static uint iaa(std.fj* self, uint _Count)
    {
        uint capacity = unchecked((uint)((*(int*)((nint)self + 8) - *(int*)self) / 40));
        uint half = capacity >> 1;
        uint grown;
        if (unchecked(107374182u - half) < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        return (_Count <= grown) ? grown : _Count;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool iab(std.fj* self, Native.Point* _Ptr)
    {
        if (_Ptr >= *((void**)((nint)self + 4)) || (*(Native.Point**)self) > _Ptr)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Unlike hzg, this passes the live range from offset 0 to offset 4 to imm before freeing the
    /// block, and only then zeroes the three words.
    /// </summary>
    internal unsafe static void iad(std.fj* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.imm(*(Native.Point**)self, *(Native.Point**)((nint)self + 4), (std.fe*)((nint)self + 12));
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    internal unsafe static std.fe* iae(std.fe* self)
    {
        return self;
    }

    internal unsafe static std.gi* iaf(std.gi* self)
    {
        *(int*)self = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    internal unsafe static void iag(std.gi* self)
    {
        Module1.iak((std.gi*)self);
    }

    internal unsafe static std.dr* iah(std.gi* self, std.dr* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static std.dr* iai(std.gi* self, std.dr* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Before freeing, runs imo over the live range of std.fj elements with the allocator block at
    /// offset 12.
    /// </summary>
    internal unsafe static void iak(std.gi* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.imo(*(std.fj**)self, *(std.fj**)((nint)self + 4), (std.fg*)((nint)self + 12));
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
    }

    internal unsafe static std.fg* ial(std.fg* self)
    {
        return self;
    }

    internal unsafe static std.gj* iam(std.gj* self)
    {
        *(int*)self = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }

    internal unsafe static void ian(std.gj* self)
    {
        Module1.iaq((std.gj*)self);
    }

    internal unsafe static std.dt* iao(std.gj* self, std.dt* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal unsafe static std.dt* iap(std.gj* self, std.dt* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Same steps as iak, for std.gi elements through imq.
    /// </summary>
    internal unsafe static void iaq(std.gj* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.imq(*(std.gi**)self, *(std.gi**)((nint)self + 4), (std.fi*)((nint)self + 12));
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
    }

    internal unsafe static std.fi* iar(std.fi* self)
    {
        return self;
    }

    internal unsafe static std.fl* ias(std.fl* self)
    {
        return self;
    }

    internal unsafe static void iat(std.gk* self)
    {
        Module1.ibd((std.gk*)self);
    }

    /// <summary>
    /// Builds only the end iterator, from the word at offset 4.
    /// </summary>
    internal unsafe static std.dx* iav(std.gk* self, std.dx* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Same self-aliasing append as hzx, for 28-byte string elements. ipm builds from the saved
    /// index after any growth by ibc, and iqf copies a _Val from outside the range.
    /// </summary>
    internal unsafe static void iaw(std.gk* self, std.cc* _Val)
    {
        if (Module1.ibb((std.gk*)self, _Val))
        {
            uint index = (uint)(int)(((nint)_Val - *(int*)self) / 28);
            if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
            {
                Module1.ibc((std.gk*)self, 1u);
            }
            Module1.ipm((std.fo*)((nint)self + 12), (std.cc*)(*(int*)((nint)self + 4)), (std.cc*)(*(int*)self + (int)(index * 28u)));
            *((int*)((nint)self + 4)) += 28;
            return;
        }
        if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
        {
            Module1.ibc((std.gk*)self, 1u);
        }
        Module1.iqf((std.cc*)(*(int*)((nint)self + 4)), _Val);
        *((int*)((nint)self + 4)) += 28;
    }

    internal unsafe static void iaz(std.gk* self, std.cc* _First, std.cc* _Last)
    {
        Module1.imu(_First, _Last, (std.fo*)((nint)self + 12));
    }

    /// <summary>
    /// Growth rule of hzd with 28-byte elements: capacity 4 gives half 2 and a grown value of 6.
    /// </summary>
    internal unsafe static uint iba(std.gk* self, uint _Count)
    {
        uint capacity = unchecked((uint)((*(int*)((nint)self + 8) - *(int*)self) / 28));
        uint half = capacity >> 1;
        uint grown;
        if (unchecked(153391689u - half) < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        return (_Count <= grown) ? grown : _Count;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ibb(std.gk* self, std.cc* _Ptr)
    {
        if (_Ptr >= *((void**)((nint)self + 4)) || (*(std.cc**)self) > _Ptr)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs imu over all live strings first, so each string's own buffer is released before the
    /// array block is freed.
    /// </summary>
    internal unsafe static void ibd(std.gk* self)
    {
        if (*(int*)self != 0u)
        {
            kbu((std._Container_base0*)self);
            Module1.imu(*(std.cc**)self, *(std.cc**)((nint)self + 4), (std.fo*)((nint)self + 12));
            Module1.delete(*((void**)self));
        }
        *(int*)self = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
    }

    internal unsafe static std.fo* ibe(std.fo* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the nodes below _Rootnode. The loop stops at a node whose byte at offset 21 is
    /// nonzero, which ibr sets on the head node. For each node it recurses into the link at offset
    /// 8, then steps to the link at offset 0 and deletes the node it just left. Recursion depth
    /// therefore grows only along offset-8 links.
    /// </summary>
    internal unsafe static void ibl(std.fs* self, std.fq._Node* _Rootnode)
    {
        std.fq._Node* ptr2;
        std.fq._Node* ptr;
        for (ptr = (ptr2 = _Rootnode); (*(sbyte*)((nint)ptr2 + 21)) == 0; ptr2 = ptr, ptr = _Rootnode)
        {
            Module1.ibl((std.fs*)self, ((std.fq._Node**)((nint)ptr))[2]);
            ptr = (*(std.fq._Node**)ptr);
            Module1.delete((void*)_Rootnode);
            _Rootnode = ptr;
        }
    }

    /// <summary>
    /// Reads the head pointer from offset 4 of self and returns the address of the link word at
    /// offset 4 inside the head node.
    /// </summary>
    internal unsafe static std.fq._Node** ibo(std.fs* self)
    {
        return (std.fq._Node**)((nint)((std.fq._Node**)((nint)(*(std.fq._Node**)((nint)self + 4)))) + 4);
    }

    /// <summary>
    /// Starts with the count word at offset 8 set to zero and a new head node. The head's three
    /// links point to itself and its bytes at 20 and 21 are both 1. The byte at 21 is the marker
    /// ibl stops at.
    /// </summary>
    internal unsafe static std.fr* ibr(std.fr* self, std.ea* _Parg, std.gl* _Al)
    {
        std.ea comparator = *((std.ea*)_Parg);
        *((int*)((nint)self + 8)) = 0;
        std.fq._Node* ptr = Module1.ind(1u, 0);
        *((std.fq._Node**)((nint)self + 4)) = ptr;
        *((std.fq._Node**)ptr) = ptr;
        *((std.fq._Node**)((nint)ptr + 4)) = ptr;
        *((std.fq._Node**)((nint)ptr + 8)) = ptr;
        *((sbyte*)((nint)ptr + 20)) = 1;
        *((sbyte*)((nint)ptr + 21)) = 1;
        return self;
    }

    /// <summary>
    /// Frees only the head node; any other nodes must already have been removed, for example by
    /// ibl.
    /// </summary>
    internal unsafe static void ibs(std.fr* self)
    {
        Module1.delete(*((void**)((nint)self + 4)));
    }

    /// <summary>
    /// A new node has all three links pointing at the current head and both marker bytes set to 0,
    /// so ibl treats it as a real node.
    /// </summary>
    internal unsafe static std.fq._Node* ibt(std.fr* self)
    {
        std.fq._Node* ptr = Module1.ind(1u, 0);
        *((std.fq._Node**)ptr) = *((std.fq._Node**)((nint)self + 4));
        *((std.fq._Node**)((nint)ptr + 4)) = *((std.fq._Node**)((nint)self + 4));
        *((std.fq._Node**)((nint)ptr + 8)) = *((std.fq._Node**)((nint)self + 4));
        *((sbyte*)((nint)ptr + 20)) = 0;
        *((sbyte*)((nint)ptr + 21)) = 0;
        return ptr;
    }

    internal unsafe static sbyte* ibu(std.fq._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 20);
    }

    internal unsafe static sbyte* ibv(std.fq._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 21);
    }

    /// <summary>
    /// The node's payload starts at offset 12, after the three 4-byte links.
    /// </summary>
    internal unsafe static Native.IFC_PartInstType* ibw(std.fq._Node* _Pnode)
    {
        return (Native.IFC_PartInstType*)((nint)_Pnode + 12);
    }

    internal unsafe static std.fq._Node** ibx(std.fq._Node* _Pnode)
    {
        return (std.fq._Node**)_Pnode;
    }

    internal unsafe static std.fq._Node** iby(std.fq._Node* _Pnode)
    {
        return (std.fq._Node**)((nint)_Pnode + 4);
    }

    internal unsafe static std.fq._Node** ibz(std.fq._Node* _Pnode)
    {
        return (std.fq._Node**)((nint)_Pnode + 8);
    }

    internal unsafe static std.fw* icc(std.fw* self, std.fw* _Right)
    {
        Module1.icp((std.gp*)self, (std.gp*)_Right);
        return self;
    }

    internal unsafe static std.fu* icd(std.fu* self, std.fu* _Right)
    {
        Module1.icr((std.hd*)self, (std.hd*)_Right);
        return self;
    }

    internal unsafe static std.fv* ice(std.fv* self, std.fv* _Right)
    {
        Module1.ics((std.he*)self, (std.he*)_Right);
        return self;
    }

    /// <summary>
    /// Moves _Right into self. A short source (capacity below 16) lives inside the object, so its
    /// size plus one bytes, terminator included, are copied. A long source hands over its heap
    /// pointer, and the source word is zeroed. The final icg call with false resets _Right to empty
    /// without freeing, which matters because the buffer now belongs to self.
    /// </summary>
    internal unsafe static std.cc* icf(std.cc* self, std.cc* _Right)
    {
        std.cc* str = (std.cc*)self;
        std.cc* source = (std.cc*)_Right;
        checked
        {
            if ((nint)str != (nint)source)
            {
                // Frees self's own heap buffer, if it has one, before it is overwritten.
                Module1.icg(str, true, 0);
                if ((*(int*)((nint)source + 20)) < 16)
                {
                    Module1.memmove((void*)str, (void*)source, unchecked((uint)(*(int*)((nint)source + 16) + 1)));
                }
                else
                {
                    *(int*)str = *(int*)source;
                    *(int*)source = 0;
                }
                *((int*)((nint)str + 16)) = *(int*)((nint)source + 16);
                *((int*)((nint)str + 20)) = *(int*)((nint)source + 20);
                Module1.icg((std.cc*)_Right, false, 0);
            }
            return (std.cc*)self;
        }
    }

    /// <summary>
    /// Resets a narrow string to the inline state, with capacity 15 and size _Newsize. When _Built
    /// is set and the capacity is 16 or more, the first _Newsize bytes of the heap buffer are
    /// copied into the object's inline area before the buffer is freed. Example: capacity 31 and
    /// _Newsize 5 copy 5 bytes, free the buffer, and write a zero at position 5 of the storage leo
    /// returns.
    /// </summary>
    internal unsafe static void icg(std.cc* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Built, uint _Newsize)
    {
        if (_Built && 16u <= *(int*)((nint)self + 20))
        {
            sbyte* ptr = (sbyte*)(*(int*)self);
            if (0u < _Newsize)
            {
                Module1.memcpy((void*)self, (void*)ptr, _Newsize);
            }
            Module1.delete((void*)ptr);
        }
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = (int)_Newsize;
        *((sbyte*)((nint)Module1.leo((std.cc*)self) + (int)_Newsize)) = 0;
    }

    /// <summary>
    /// The length from wcslen does not include the terminator.
    /// </summary>
    internal unsafe static std.cd* ici(std.cd* self, char* _Ptr)
    {
        uint newsize = Module1.wcslen(_Ptr);
        return Module1.ici((std.cd*)self, _Ptr, newsize);
    }

    /// <summary>
    /// Wide-string counterpart of icg. The inline limit is 7 chars, heap use is detected at
    /// capacity 8 or more, _Newsize counts 2-byte chars, and the terminator is a 2-byte zero.
    /// </summary>
    internal unsafe static void icj(std.cd* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Built, uint _Newsize)
    {
        if (_Built && 8u <= *(int*)((nint)self + 20))
        {
            char* ptr = (char*)(*(int*)self);
            if (0u < _Newsize)
            {
                Module1.memcpy((void*)self, (void*)ptr, _Newsize * 2u);
            }
            Module1.delete((void*)ptr);
        }
        *(int*)((nint)self + 20) = 7;
        *(int*)((nint)self + 16) = (int)_Newsize;
        *((short*)((nint)Module1.lep((std.cd*)self) + (checked((nint)_Newsize)) * (nint)2u)) = 0;
    }

    /// <summary>
    /// The element count is ignored and the block is freed by address alone; icm, icn, ico and icq
    /// do the same.
    /// </summary>
    internal unsafe static void icl(std.ew* allocator, Native.IfcRootEntity** _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    internal unsafe static void icm(std.fe* allocator, Native.Point* _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    internal unsafe static void icn(std.fo* allocator, std.cc* _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    internal unsafe static void ico(std.go* allocator, std.fq._Node* _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    internal unsafe static void icq(std.hi* allocator, Native.IfcGeometricRepresentationSubContext** _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Turns the iterator's first word into the element address.
    /// </summary>
    internal unsafe static Native.IfcInstance** ict(std.df* self)
    {
        return (Native.IfcInstance**)(*(int*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool icu(std.df* self, std.df* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static Native.IfcInstance** icv(std.dg* self)
    {
        return (Native.IfcInstance**)(*(int*)self);
    }

    internal unsafe static std.dg* icw(std.dg* self)
    {
        std.dg* ptr = (std.dg*)self;
        *(int*)ptr += 4;
        return self;
    }

    internal unsafe static Native.IfcRootEntity** icx(std.dh* self)
    {
        return (Native.IfcRootEntity**)(*(int*)self);
    }

    /// <summary>
    /// Shifts the byte difference right by 2 to get a signed element distance. Addresses 0x120 and
    /// 0x110 give 4; the reverse order gives -4.
    /// </summary>
    internal unsafe static int icy(std.dh* self, std.dh* _Right)
    {
        return (*(int*)self - *(int*)_Right) >> 2;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool icz(std.dh* self, std.dh* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static Native.IfcRootEntity** ida(std.di* self)
    {
        return (Native.IfcRootEntity**)(*(int*)self);
    }

    internal unsafe static std.di* idb(std.di* self)
    {
        std.di* ptr = (std.di*)self;
        *(int*)ptr += 4;
        return self;
    }

    internal unsafe static int* idd(std.dj* self)
    {
        return (int*)(*(int*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ide(std.dj* self, std.dj* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static sbyte** idf(std.dl* self)
    {
        return (sbyte**)(*(int*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool idg(std.dl* self, std.dl* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static Native.Point* idh(std.dn* self)
    {
        return (Native.Point*)(*(int*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool idi(std.dn* self, std.dn* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static Native.Point* idj(std.dp* self)
    {
        return (Native.Point*)(*(int*)self);
    }

    /// <summary>
    /// Moves forward 40 bytes, one Native.Point element, the same size hzw divides by.
    /// </summary>
    internal unsafe static std.dp* idk(std.dp* self)
    {
        std.dp* ptr = (std.dp*)self;
        *(int*)ptr += 40;
        return self;
    }

    internal unsafe static std.fj* idn(std.dq* self)
    {
        return *(std.fj**)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ido(std.dq* self, std.dq* _Right)
    {
        return (*(int*)self != *(int*)_Right) ? true : false;
    }

    internal unsafe static std.fj* idp(std.dr* self)
    {
        return *(std.fj**)self;
    }

    /// <summary>
    /// Moves forward 16 bytes to the next element of the range.
    /// </summary>
    internal unsafe static std.dr* idq(std.dr* self)
    {
        std.dr* ptr = (std.dr*)self;
        *(int*)ptr += 16;
        return self;
    }

    internal unsafe static Native.SimplifiedSpaceBoundary* idr(std.ds* self)
    {
        return (Native.SimplifiedSpaceBoundary*)(*(int*)self);
    }
}
