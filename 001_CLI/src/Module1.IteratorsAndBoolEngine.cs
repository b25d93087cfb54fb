/*
 * Helpers that work on native objects through raw byte offsets. Checked iterators and vectors hold
 * a container pointer plus an element pointer, step over 28-byte or 4-byte elements, and call
 * _invalid_parameter_noinfo when they leave a container's range. Bool_Engine accessors read fixed
 * engine fields. StartPolygonAdd, then point additions, then EndPolygonAdd share the open-graph
 * fields at offsets 100 to 112. Graphs keep links in circular sentinel lists walked by attached
 * iterators. CreateArc breaks an arc into straight links, and the KBoolLine methods treat three
 * doubles as line coefficients.
 */
using Microsoft.VisualC;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Copy-constructs into storage the caller provides; a null _Ptr builds nothing. unwindHelper
	/// is set only after kmk returns, so if kmk throws, the finally block runs the two-argument
	/// delete on that address before the exception continues.
	/// </summary>
	internal static unsafe void ConstructCopyAk(std.ak* _Ptr, std.ak* _Val)
	{
		std.ak* ptr = _Ptr;
		bool unwindHelper = false;
		try
		{
			if (_Ptr == null)
			{
				unwindHelper = true;
			}
			else
			{
				kmk(_Ptr, _Val);
				unwindHelper = true;
			}
		}
		finally
		{
			if (!unwindHelper)
			{
				delete((void*)ptr, (void*)ptr);
			}
		}
	}

	/// <summary>
	/// Swaps the 4-byte values at the two addresses; equal addresses are left untouched.
	/// </summary>
	internal static unsafe void SwapValues(Native.IFC_PartInstType* _Left, Native.IFC_PartInstType* _Right)
	{
		if (_Left != _Right)
		{
			Native.IFC_PartInstType iFC_PartInstType = (Native.IFC_PartInstType)(*(int*)_Left);
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)iFC_PartInstType;
		}
	}

	/// <summary>
	/// Wraps the vector's first-element pointer, read from offset 12, in a checked iterator bound
	/// to this vector.
	/// </summary>
	internal static unsafe std.na* VectorBegin(std.nb* _Vector, std.na* _Result)
	{
		ConstructIterator(_Result, (std.fh*)(*(int*)((byte*)_Vector + 12)), (std._Container_base_aux*)_Vector);
		return _Result;
	}

	/// <summary>
	/// Uses the last pointer at offset 16. This passes ConstructIterator's check because that check
	/// allows a pointer equal to last.
	/// </summary>
	internal static unsafe std.na* VectorEnd(std.nb* _Vector, std.na* _Result)
	{
		ConstructIterator(_Result, (std.fh*)(*(int*)((byte*)_Vector + 16)), (std._Container_base_aux*)_Vector);
		return _Result;
	}

	/// <summary>
	/// The byte span from offset 12 to offset 16, divided by the 28-byte stride; for example, 84
	/// bytes gives 3.
	/// </summary>
	internal static unsafe uint VectorSize(std.nb* _Vector)
	{
		return (uint)((*(int*)((byte*)_Vector + 16) - *(int*)((byte*)_Vector + 12)) / 28);
	}

	/// <summary>
	/// The iterator's container word must be non-null and its element pointer must lie below the
	/// container's offset-16 pointer, reached through jiy. Because of this, the end position cannot
	/// be dereferenced.
	/// </summary>
	internal static unsafe std.fh* IteratorDereference(std.na* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		return (std.fh*)(*(int*)((byte*)_Iter + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEquals(std.na* _Left, std.na* _Right)
	{
		// Negation of IteratorEquals, so it keeps that method's same-container check.
		return (byte)((!IteratorEquals(_Left, _Right)) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Same checks as IteratorDereference, then the element pointer at offset 4 moves 4 bytes. The
	/// gy, ha, hc, gh and gv overloads repeat this.
	/// </summary>
	internal unsafe static std.gk* IteratorIncrement(std.gk* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_Iter + 4) = *(int*)((byte*)_Iter + 4) + 4;
		return _Iter;
	}

	/// <summary>
	/// The span from first (offset 12) to end-of-storage (offset 20) in 28-byte units. A null first
	/// pointer returns 0 without reading offset 20.
	/// </summary>
	internal unsafe static uint VectorCapacity(std.nb* _Vector)
	{
		uint num = (uint)(*(int*)((byte*)_Vector + 12));
		return num switch
		{
			0u => 0u, 
			_ => (uint)((*(int*)((byte*)_Vector + 20) - (int)num) / 28), 
		};
	}

	/// <summary>
	/// jvm fills _Count elements, and the method returns the address just past them; _Count 3
	/// returns _Ptr plus 84 bytes.
	/// </summary>
	internal unsafe static std.fh* VectorFill(std.nb* _Vector, std.fh* _Ptr, uint _Count, std.fh* _Val)
	{
		jvm(_Ptr, _Count, _Val, (std.nf*)((byte*)_Vector + 8));
		return (std.fh*)((byte*)_Ptr + (int)(_Count * 28u));
	}

	/// <summary>
	/// mwq initialises the record first. Then the container must be non-null and first &lt;= _Ptr
	/// &lt;= last must hold, using offsets 12 and 16. The iterator stores the container's first
	/// word at offset 0 and the element pointer at offset 4.
	/// </summary>
	internal unsafe static std.na* ConstructIterator(std.na* _Constructed, std.fh* _Ptr, std._Container_base_aux* _Pvector)
	{
		mwq((std.ne*)_Constructed);
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)_Ptr || !((uint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16))))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Constructed = *(int*)_Pvector;
		*(int*)((byte*)_Constructed + 4) = (int)_Ptr;
		return _Constructed;
	}

	/// <summary>
	/// Same checks as the 4-byte increments, but steps by the 28-byte stride that VectorSize uses.
	/// </summary>
	internal unsafe static std.na* IteratorIncrement(std.na* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_Iter + 4) = *(int*)((byte*)_Iter + 4) + 28;
		return _Iter;
	}

	/// <summary>
	/// Both iterators must share one non-null container word; only then are the element pointers
	/// compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(std.na* _Left, std.na* _Right)
	{
		int num = *(int*)_Left;
		byte b = ((num != 0) ? ((byte)1) : ((byte)0));
		if (b == 0 || num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (byte)((*(int*)((byte*)_Left + 4) == *(int*)((byte*)_Right + 4)) ? 1 : 0) != 0;
	}

	internal unsafe static std.nc* VectorBegin(std.nb* _Vector, std.nc* _Result)
	{
		ConstructIterator((std.na*)_Result, (std.fh*)(*(int*)((byte*)_Vector + 12)), (std._Container_base_aux*)_Vector);
		return _Result;
	}

	/// <summary>
	/// After the same-container check, the byte difference is divided by 28. Pointers 84 bytes
	/// apart give 3, or -3 with the arguments swapped.
	/// </summary>
	internal unsafe static int IteratorDifference(std.na* _Left, std.na* _Right)
	{
		int num = *(int*)_Left;
		byte b = ((num != 0) ? ((byte)1) : ((byte)0));
		if (b == 0 || num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (*(int*)((byte*)_Left + 4) - *(int*)((byte*)_Right + 4)) / 28;
	}

	internal unsafe static void VectorDestroyRange(std.nb* _Vector, std.fh* _First, std.fh* _Last)
	{
		DestroyRange(_First, _Last, (std.nf*)((byte*)_Vector + 8));
	}

	internal unsafe static void AllocatorDeallocate(std.nf* _Allocator, std.fh* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// The offset is computed unsigned. With _Off -1 it becomes 0xFFFFFFE4, and adding it wraps the
	/// pointer to pointer minus 28. The target must stay within [first, last] before it is stored.
	/// </summary>
	internal unsafe static std.na* IteratorAdvance(std.na* _This, int _Off)
	{
		byte num = (byte)((*(int*)_This != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		uint offset = (uint)(_Off * 28);
		uint target = offset + (uint)(*(int*)((byte*)_This + 4));
		if (target > (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_This) + 16)) || target < (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_This) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + (int)offset;
		return _This;
	}

	internal unsafe static std.fh* VectorMove(std.nb* _Vector, std.fh* _First, std.fh* _Last, std.fh* _Ptr)
	{
		return jvs(_First, _Last, _Ptr, (std.nf*)((byte*)_Vector + 8));
	}

	internal unsafe static void DestroyRange(std.fh* _First, std.fh* _Last, std.nf* _Al)
	{
		// Calls mwr with 0 on each 28-byte element of [_First, _Last); an empty range does
		// nothing.
		for (std.fh* ptr = _First; ptr != _Last; ptr = (std.fh*)((byte*)ptr + 28))
		{
			mwr(ptr, 0u);
		}
	}

	internal unsafe static void FillRange(std.fh* _First, std.fh* _Last, std.fh* _Val)
	{
		for (; _First != _Last; _First = (std.fh*)((byte*)_First + 28))
		{
			mga(_First, _Val);
		}
	}

	/// <summary>
	/// Both pointers step back 28 bytes before each mws call, so each source element is read before
	/// a destination lying further right overwrites it. Two elements copied to _Dest D return D
	/// minus 56.
	/// </summary>
	internal unsafe static std.fh* CopyBackward(std.fh* _First, std.fh* _Last, std.fh* _Dest, std.forward_iterator_tag _Category, std._Swap_move_tag _MoveCategory, std._Range_checked_iterator_tag _Checked)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (std.fh*)((byte*)_Last - 28);
				_Dest = (std.fh*)((byte*)_Dest - 28);
				mws(_Dest, _Last);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Same guarded copy-construction as ConstructCopyAk, with mfy doing the copy.
	/// </summary>
	internal unsafe static void ConstructCopyFh(std.fh* _Ptr, std.fh* _Val)
	{
		std.fh* ptr = _Ptr;
		bool unwindHelper = false;
		try
		{
			if (_Ptr == null)
			{
				unwindHelper = true;
			}
			else
			{
				mfy(_Ptr, _Val);
				unwindHelper = true;
			}
		}
		finally
		{
			if (!unwindHelper)
			{
				delete((void*)ptr, (void*)ptr);
			}
		}
	}

	/// <summary>
	/// Casts _Left to the right-hand type and forwards to jnh. The other CompareIterators overloads
	/// do the same with jnj, jmv and jne.
	/// </summary>
	internal unsafe static int CompareIterators(std.gz* _Left, std.ha* _Right)
	{
		return jnh((std.ha*)_Left, _Right);
	}

	internal unsafe static int CompareIterators(std.hb* _Left, std.hc* _Right)
	{
		return jnj((std.hc*)_Left, _Right);
	}

	internal unsafe static std.gy* IteratorIncrement(std.gy* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_Iter + 4) = *(int*)((byte*)_Iter + 4) + 4;
		return _Iter;
	}

	internal unsafe static std.ha* IteratorIncrement(std.ha* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_Iter + 4) = *(int*)((byte*)_Iter + 4) + 4;
		return _Iter;
	}

	internal unsafe static std.hc* IteratorIncrement(std.hc* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_Iter + 4) = *(int*)((byte*)_Iter + 4) + 4;
		return _Iter;
	}

	/// <summary>
	/// Swaps two stored pointers as int-sized values. The IfcBaseGeometricItem,
	/// IfcBaseAxis2Placement and IfcRootEntity overloads match this one.
	/// </summary>
	internal unsafe static void SwapValues(Native.IfcRootInstance** _Left, Native.IfcRootInstance** _Right)
	{
		if (_Left != _Right)
		{
			Native.IfcRootInstance* ptr = (Native.IfcRootInstance*)(*(int*)_Left);
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)ptr;
		}
	}

	internal unsafe static void SwapValues(Native.IfcBaseGeometricItem** _Left, Native.IfcBaseGeometricItem** _Right)
	{
		if (_Left != _Right)
		{
			Native.IfcBaseGeometricItem* ptr = (Native.IfcBaseGeometricItem*)(*(int*)_Left);
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)ptr;
		}
	}

	internal unsafe static void SwapValues(Native.IfcBaseAxis2Placement** _Left, Native.IfcBaseAxis2Placement** _Right)
	{
		if (_Left != _Right)
		{
			Native.IfcBaseAxis2Placement* ptr = (Native.IfcBaseAxis2Placement*)(*(int*)_Left);
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)ptr;
		}
	}

	/// <summary>
	/// Uses the CRT multibyte _mbsstr. The result points into _s1, or is null when _s2 does not
	/// occur.
	/// </summary>
	internal unsafe static sbyte* TCSSTR(sbyte* _s1, sbyte* _s2)
	{
		return (sbyte*)_mbsstr((byte*)_s1, (byte*)_s2);
	}

	internal unsafe static std.fj* Assign(std.fj* _Left, std.fj* _Right)
	{
		jqg((std.fi*)_Left, (std.fi*)_Right);
		return _Left;
	}

	/// <summary>
	/// Frees the block named by _Owner's first word; that word itself is not cleared.
	/// </summary>
	internal unsafe static void FreeOwned(std.fj* _Owner)
	{
		delete((void*)(*(int*)_Owner));
	}

	internal unsafe static int CompareIterators(std.gb* _Left, std.gc* _Right)
	{
		return jmv((std.gc*)_Left, _Right);
	}

	internal unsafe static std.pq* ConstructEmpty(std.pq* _Constructed)
	{
		*(int*)_Constructed = 0;
		*(int*)((byte*)_Constructed + 4) = 0;
		*(int*)((byte*)_Constructed + 8) = 0;
		*(int*)((byte*)_Constructed + 12) = 0;
		return _Constructed;
	}

	/// <summary>
	/// Walks both pointer arrays in step while the stored addresses match, and stops at the first
	/// unequal pair or at _Last1. An empty first range returns the starting pair. The second array
	/// must be at least as long as the first.
	/// </summary>
	internal unsafe static std.pt* Mismatch(std.pt* _Result, Native.IfcRootEntity** _First1, Native.IfcRootEntity** _Last1, Native.IfcRootEntity** _First2, std.forward_iterator_tag _Category, std._Range_checked_iterator_tag _Checked)
	{
		if (_First1 != _Last1)
		{
			while (*(int*)_First1 == *(int*)_First2)
			{
				_First1 = (Native.IfcRootEntity**)((byte*)_First1 + 4);
				_First2 = (Native.IfcRootEntity**)((byte*)_First2 + 4);
				if (_First1 == _Last1)
				{
					break;
				}
			}
		}
		*(int*)_Result = (int)_First1;
		*(int*)((byte*)_Result + 4) = (int)_First2;
		return _Result;
	}

	internal unsafe static void SwapValues(Native.IfcRootEntity** _Left, Native.IfcRootEntity** _Right)
	{
		if (_Left != _Right)
		{
			Native.IfcRootEntity* ptr = (Native.IfcRootEntity*)(*(int*)_Left);
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)ptr;
		}
	}

	/// <summary>
	/// True for an empty first range or when every stored address matches; false at the first
	/// difference.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool RangeEqual(Native.IfcRootEntity** _First1, Native.IfcRootEntity** _Last1, Native.IfcRootEntity** _First2, std.forward_iterator_tag _Category, std._Range_checked_iterator_tag _Checked)
	{
		if (_First1 != _Last1)
		{
			while (*(int*)_First1 == *(int*)_First2)
			{
				_First1 = (Native.IfcRootEntity**)((byte*)_First1 + 4);
				_First2 = (Native.IfcRootEntity**)((byte*)_First2 + 4);
				if (_First1 == _Last1)
				{
					return true;
				}
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// The CRT _time64 returns seconds since the Unix epoch and also stores them through a non-null
	/// _Time.
	/// </summary>
	internal unsafe static long Time64(long* _Time)
	{
		return _time64(_Time);
	}

	internal unsafe static int CompareIterators(std.gs* _Left, std.gt* _Right)
	{
		return jne((std.gt*)_Left, _Right);
	}

	/// <summary>
	/// Advancing this reverse iterator decrements the underlying one.
	/// </summary>
	internal unsafe static std.gi* ReverseIncrement(std.gi* _Result)
	{
		IteratorDecrement((std.gh*)_Result);
		return _Result;
	}

	internal unsafe static std.gh* IteratorIncrement(std.gh* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_Iter + 4) = *(int*)((byte*)_Iter + 4) + 4;
		return _Iter;
	}

	internal unsafe static std.gv* IteratorIncrement(std.gv* _Iter)
	{
		byte num = (byte)((*(int*)_Iter != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_Iter + 4)) >= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_Iter) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_Iter + 4) = *(int*)((byte*)_Iter + 4) + 4;
		return _Iter;
	}

	/// <summary>
	/// The element pointer must be strictly above the container's first pointer, so decrementing at
	/// the beginning calls _invalid_parameter_noinfo.
	/// </summary>
	internal unsafe static std.gh* IteratorDecrement(std.gh* _This)
	{
		byte num = (byte)((*(int*)_This != 0) ? 1 : 0);
		if (num == 0)
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((byte*)_This + 4)) <= (uint)(*(int*)((byte*)jiy((std._Iterator_base_aux*)_This) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + -4;
		return _This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLinkMarked(KBoolLink* _Ptr)
	{
		// Tests bit mask 2 of the byte at offset 13; a byte of 6 yields true.
		return (byte)((*((byte*)_Ptr + 13) & 2) >> 1) != 0;
	}

	internal static long bmin(long value1, long value2)
	{
		long num = ((value1 < value2) ? value1 : value2);
		return num;
	}

	internal static long bmax(long value1, long value2)
	{
		long num = ((value1 > value2) ? value1 : value2);
		return num;
	}

	/// <summary>
	/// long.MinValue has no positive counterpart, and unchecked negation returns it unchanged.
	/// </summary>
	internal static long babs(long a)
	{
		if (a < 0)
		{
			a = -a;
		}
		return a;
	}

	/// <summary>
	/// Tears the object down with kej and frees it only when bit 0 of _Flags is set. The address is
	/// returned either way. The Graph, qr, KBoolLink and Node overloads follow this pattern.
	/// </summary>
	internal unsafe static void* DestroyAndFree(GraphList* _This, uint _Flags)
	{
		kej(_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This);
		}
		return _This;
	}

	internal unsafe static void LogMessage(Bool_Engine* pGC_, sbyte* msg)
	{
		kbd(pGC_, msg);
	}

	internal unsafe static double GetEngineFactor(Bool_Engine* pGC_)
	{
		return *(double*)((byte*)pGC_ + 88);
	}

	internal unsafe static double GetMargeFraction(Bool_Engine* pGC_)
	{
		return *(double*)((byte*)pGC_ + 16);
	}

	internal unsafe static void SetRule(Bool_Engine* pGC_, [MarshalAs(UnmanagedType.U1)] bool rule)
	{
		*(bool*)((byte*)pGC_ + 72) = rule;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetRule(Bool_Engine* pGC_)
	{
		return *((byte*)pGC_ + 72) != 0;
	}

	/// <summary>
	/// Stores marge as a fraction: marge divided by the long at offset 24, then by the double at
	/// offset 32. With 1000 and 1.0 there, a marge of 5 becomes 0.005. GetMarge multiplies back and
	/// truncates.
	/// </summary>
	internal unsafe static void SetMarge(Bool_Engine* pGC_, long marge)
	{
		*(double*)((byte*)pGC_ + 16) = (double)marge / (double)(*(long*)((byte*)pGC_ + 24)) / *(double*)((byte*)pGC_ + 32);
	}

	internal unsafe static long GetMarge(Bool_Engine* pGC_)
	{
		return (long)((double)(*(long*)((byte*)pGC_ + 24)) * *(double*)((byte*)pGC_ + 16) * *(double*)((byte*)pGC_ + 32));
	}

	internal unsafe static double GetScaledDouble1(Bool_Engine* pGC_)
	{
		// Same formula as GetMarge applied to the fraction at offset 40. The next two use offsets
		// 48 and 56, and GetScaledLong uses 64, truncated.
		return (double)(*(long*)((byte*)pGC_ + 24)) * *(double*)((byte*)pGC_ + 40) * *(double*)((byte*)pGC_ + 32);
	}

	internal unsafe static double GetScaledDouble2(Bool_Engine* pGC_)
	{
		return (double)(*(long*)((byte*)pGC_ + 24)) * *(double*)((byte*)pGC_ + 48) * *(double*)((byte*)pGC_ + 32);
	}

	internal unsafe static double GetScaledDouble3(Bool_Engine* pGC_)
	{
		return (double)(*(long*)((byte*)pGC_ + 24)) * *(double*)((byte*)pGC_ + 56) * *(double*)((byte*)pGC_ + 32);
	}

	internal unsafe static long GetScaledLong(Bool_Engine* pGC_)
	{
		return (long)((double)(*(long*)((byte*)pGC_ + 24)) * *(double*)((byte*)pGC_ + 64) * *(double*)((byte*)pGC_ + 32));
	}

	/// <summary>
	/// Only one polygon may be open at a time: a non-zero graph at offset 100 makes this return
	/// false. The new graph goes to kbf with the list at offset 12, then is recorded at offset 100,
	/// with the group at 112, for EndPolygonAdd.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StartPolygonAdd(Bool_Engine* pGC_, GroupType A_or_B)
	{
		if (*(int*)((byte*)pGC_ + 100) != 0)
		{
			return false;
		}
		Graph* graph;
		Graph* ptr = (Graph*)@new(12u);
		bool unwindHelper = false;
		// If ConstructGraph throws, unwindHelper stays false and the raw 12-byte block is freed.
		try
		{
			if (ptr != null)
			{
				graph = ConstructGraph(ptr, pGC_);
				unwindHelper = true;
			}
			else
			{
				graph = null;
				unwindHelper = true;
			}
		}
		finally
		{
			if (!unwindHelper)
			{
				delete((void*)ptr);
			}
		}
		kbf((GraphList*)(*(int*)((byte*)pGC_ + 12)), (void*)graph);
		*(int*)((byte*)pGC_ + 100) = (int)graph;
		*(int*)((byte*)pGC_ + 112) = (int)A_or_B;
		return true;
	}

	/// <summary>
	/// Links the nodes held at offsets 104 and 108, passes the graph and its group to kck, then
	/// clears the three state fields so the next StartPolygonAdd succeeds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EndPolygonAdd(Bool_Engine* pGC_)
	{
		Graph* ptr = (Graph*)(*(int*)((byte*)pGC_ + 100));
		if (ptr == null)
		{
			return false;
		}
		AddLink(ptr, (Node*)(*(int*)((byte*)pGC_ + 104)), (Node*)(*(int*)((byte*)pGC_ + 108)));
		kck((Graph*)(*(int*)((byte*)pGC_ + 100)), (GroupType)(*(int*)((byte*)pGC_ + 112)));
		*(int*)((byte*)pGC_ + 100) = 0;
		*(int*)((byte*)pGC_ + 104) = 0;
		*(int*)((byte*)pGC_ + 108) = 0;
		return true;
	}

	/// <summary>
	/// The counter at offset 148 counts calls, and the first call only sets it to 1. Later calls
	/// advance while it is below the limit at offset 144: khb picks the next node, and kip updates
	/// the index at offset 120. With a limit of 3, the calls return true, true, true, false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AdvancePolygonPoint(Bool_Engine* pGC_)
	{
		int count = *(int*)((byte*)pGC_ + 148);
		if (count == 0)
		{
			*(int*)((byte*)pGC_ + 148) = 1;
			return true;
		}
		if (count < *(int*)((byte*)pGC_ + 144))
		{
			int current = *(int*)((byte*)pGC_ + 120);
			Node* ptr = khb(current, (Node*)(*(int*)((byte*)pGC_ + 124)));
			*(int*)((byte*)pGC_ + 124) = (int)ptr;
			*(int*)((byte*)pGC_ + 120) = kip(ptr, current);
			*(int*)((byte*)pGC_ + 148) = count + 1;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Tears down the graph list at offset 12, then destroys and frees any graph stored at offset
	/// 116.
	/// </summary>
	internal unsafe static void DestroyEngine(Bool_Engine* pGC_)
	{
		kbg((GraphList*)(*(int*)((byte*)pGC_ + 12)));
		Graph* ptr = (Graph*)(*(int*)((byte*)pGC_ + 116));
		if (ptr != null)
		{
			kbo(ptr);
			delete((void*)ptr);
		}
	}

	internal unsafe static void* DestroyAndFree(Graph* _This, uint _Flags)
	{
		kbo(_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This);
		}
		return _This;
	}

	/// <summary>
	/// Writes only when the handle at offset 152 is non-zero; the long overload does the same.
	/// </summary>
	internal unsafe static void WriteLog(Bool_Engine* pGC_, sbyte* msg, double t)
	{
		uint file = (uint)(*(int*)((byte*)pGC_ + 152));
		if (file != 0)
		{
			fprintf(file, msg, t);
		}
	}

	internal unsafe static void WriteLog(Bool_Engine* pGC_, sbyte* msg, long t)
	{
		uint file = (uint)(*(int*)((byte*)pGC_ + 152));
		if (file != 0)
		{
			fprintf(file, msg, t);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsListEmpty(qr* pList)
	{
		// The counter word at offset 4 starts at 0 in ConstructLinkedList; the list is empty while
		// it is zero.
		byte b = ((*(int*)((byte*)pList + 4) == 0) ? ((byte)1) : ((byte)0));
		return b != 0;
	}

	internal unsafe static qq* InitIterator(qq* _Result)
	{
		*(int*)_Result = 0;
		*(int*)((byte*)_Result + 4) = 0;
		return _Result;
	}

	internal unsafe static void DestroyIterator(qq* _This)
	{
		kbl((qt*)_This);
	}

	/// <summary>
	/// Stores the engine pointer first and clears the byte at offset 4. It then builds a new
	/// 12-byte list for offset 8 with the usual free-on-throw guard.
	/// </summary>
	internal unsafe static Graph* ConstructGraph(Graph* _This, Bool_Engine* GC)
	{
		*(int*)_This = (int)GC;
		qr* list = (qr*)@new(12u);
		bool unwindHelper = false;
		qr* created;
		try
		{
			if (list != null)
			{
				created = ConstructLinkedList(list);
				unwindHelper = true;
			}
			else
			{
				created = null;
				unwindHelper = true;
			}
		}
		finally
		{
			if (!unwindHelper)
			{
				delete((void*)list);
			}
		}
		*(int*)((byte*)_This + 8) = (int)created;
		*(sbyte*)((byte*)_This + 4) = 0;
		return _This;
	}

	internal unsafe static void* DestroyAndFree(qr* _This, uint _Flags)
	{
		kdm(_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This);
		}
		return _This;
	}

	internal unsafe static void* DestroyAndFree(KBoolLink* _This, uint _Flags)
	{
		khw(_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This);
		}
		return _This;
	}

	internal unsafe static void AddLink(Graph* pGraph, KBoolLink* a_link)
	{
		kdn((qr*)(*(int*)((byte*)pGraph + 8)), (void*)a_link);
	}

	/// <summary>
	/// Builds a 28-byte link with kgh, using the engine taken from the graph's first word, and
	/// appends it to the graph's list.
	/// </summary>
	internal unsafe static void AddLink(Graph* pGraph, Node* begin, Node* end)
	{
		KBoolLink* ptr = (KBoolLink*)@new(28u);
		bool unwindHelper = false;
		KBoolLink* link;
		try
		{
			if (ptr != null)
			{
				link = kgh(ptr, 0, begin, end, (Bool_Engine*)(*(int*)pGraph));
				unwindHelper = true;
			}
			else
			{
				link = null;
				unwindHelper = true;
			}
		}
		finally
		{
			if (!unwindHelper)
			{
				delete((void*)ptr);
			}
		}
		kdn((qr*)(*(int*)((byte*)pGraph + 8)), (void*)link);
	}

	internal unsafe static void* DestroyAndFree(Node* _This, uint _Flags)
	{
		kik(_This);
		if ((_Flags & 1) != 0)
		{
			delete((void*)_This);
		}
		return _This;
	}

	/// <summary>
	/// Sorts by the int at offset 20 in descending order: the larger value returns -1.
	/// </summary>
	internal unsafe static int linkGraphNumsorter(KBoolLink* _l1, KBoolLink* _l2)
	{
		int num = *(int*)((byte*)_l1 + 20);
		int num2 = *(int*)((byte*)_l2 + 20);
		if (num > num2)
		{
			return -1;
		}
		return (num < num2) ? 1 : 0;
	}

	/// <summary>
	/// Both endpoint angles come from Atan2 and are shifted into [0, 2π). A clockwise sweep is
	/// positive, and each new node sits at the previous node's angle minus the step. The last link
	/// ends exactly at end.
	/// </summary>
	internal unsafe static void CreateArc(Graph* pGraph, Node* center, Node* begin, Node* end, double radius, [MarshalAs(UnmanagedType.U1)] bool clock, double aber)
	{
		Node* ptr = begin;
		long x = *(long*)end;
		long x2 = *(long*)center;
		long y = *(long*)((byte*)end + 8);
		long y2 = *(long*)((byte*)center + 8);
		double num = Math.Atan2((double)y - (double)y2, (double)x - (double)x2);
		if (num < 0.0)
		{
			num += Math.PI * 2.0;
		}
		long x3 = *(long*)begin;
		long x4 = *(long*)center;
		long y3 = *(long*)((byte*)begin + 8);
		long y4 = *(long*)((byte*)center + 8);
		double num2 = Math.Atan2((double)y3 - (double)y4, (double)x3 - (double)x4);
		if (num2 < 0.0)
		{
			num2 += Math.PI * 2.0;
		}
		double num3;
		if (clock)
		{
			// Example: with begin at angle 0 and end at π/2, the clockwise sweep is 2π - π/2 + 0 =
			// 3π/2.
			num3 = ((num > num2) ? (Math.PI * 2.0 - num + num2) : (num2 - num));
		}
		else
		{
			num3 = ((num2 > num) ? (0.0 - (Math.PI * 2.0 - num2 + num)) : (0.0 - (num - num2)));
		}
		// The largest angle whose chord stays within aber of the circle. The sweep divided by it
		// is rounded up and clamped to 1..6, then the step is recomputed to split the sweep
		// evenly. A sweep of -π/2 with a limit of 0.5 gives 4 steps of -π/8.
		double num4 = Math.Acos((radius - aber) / radius) * 2.0;
		int num5 = ((!(num3 > 0.0)) ? ((int)Math.Ceiling(0.0 - num3 / num4)) : ((int)Math.Ceiling(num3 / num4)));
		if (num5 <= 1)
		{
			num5 = 1;
		}
		if (num5 > 6)
		{
			num5 = 6;
		}
		num4 = num3 / (double)num5;
		if (1 < num5)
		{
			int num6 = num5 - 1;
			do
			{
				long x5 = *(long*)ptr;
				long x6 = *(long*)center;
				long y5 = *(long*)((byte*)ptr + 8);
				long y6 = *(long*)((byte*)center + 8);
				// The angle is re-measured from integer coordinates, so rounding in earlier nodes
				// carries into later ones.
				double num7 = Math.Atan2((double)y5 - (double)y6, (double)x5 - (double)x6);
				Node* node = (Node*)@new(24u);
				bool unwindHelper = false;
				Node* next;
				try
				{
					if (node != null)
					{
						long centerY = *(long*)((byte*)center + 8);
						long centerX = *(long*)center;
						double num8 = num7 - num4;
						next = kii(node, (long)(Math.Cos(num8) * radius + (double)centerX), (long)(Math.Sin(num8) * radius + (double)centerY), (Bool_Engine*)(*(int*)pGraph));
						unwindHelper = true;
					}
					else
					{
						next = null;
						unwindHelper = true;
					}
				}
				finally
				{
					if (!unwindHelper)
					{
						delete((void*)node);
					}
				}
				AddLink(pGraph, ptr, next);
				ptr = next;
				num6--;
			}
			while (num6 != 0);
		}
		AddLink(pGraph, ptr, end);
	}

	/// <summary>
	/// Creates an empty circular list: a 12-byte sentinel whose links at offsets 4 and 8 point back
	/// to itself.
	/// </summary>
	internal unsafe static qr* ConstructLinkedList(qr* _This)
	{
		*(int*)((byte*)_This + 4) = 0;
		*(short*)((byte*)_This + 8) = 0;
		qs* node = (qs*)@new(12u);
		bool unwindHelper = false;
		qs* head;
		try
		{
			if (node != null)
			{
				*(int*)node = 0;
				head = node;
				unwindHelper = true;
			}
			else
			{
				head = null;
				unwindHelper = true;
			}
		}
		finally
		{
			if (!unwindHelper)
			{
				delete((void*)node);
			}
		}
		*(int*)_This = (int)head;
		*(int*)((byte*)head + 4) = (int)head;
		*(int*)((byte*)head + 8) = (int)head;
		return _This;
	}

	/// <summary>
	/// qq and qz share the qt layout of list pointer and current node, so they reuse the qt
	/// overload.
	/// </summary>
	internal unsafe static qq* AttachIterator(qq* _Result, qr* list)
	{
		AttachIterator((qt*)_Result, list);
		return _Result;
	}

	internal unsafe static void IteratorInsert(qq* _This, KBoolLink* n)
	{
		kea((qt*)_This, (void*)n);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorHas(qq* _This, KBoolLink* item)
	{
		return kec((qt*)_This, (void*)item);
	}

	internal unsafe static KBoolLink* IteratorItem(qq* _This)
	{
		return (KBoolLink*)ked((qt*)_This);
	}

	internal unsafe static qz* AttachIterator(qz* _Result, qr* list)
	{
		AttachIterator((qt*)_Result, list);
		return _Result;
	}

	internal unsafe static void DestroyIterator(qz* _This)
	{
		kbl((qt*)_This);
	}

	internal unsafe static void IteratorInsert(qz* _This, Graph* n)
	{
		kea((qt*)_This, (void*)n);
	}

	internal unsafe static void IteratorTakeOver(qz* _This, qr* otherlist)
	{
		keb((qt*)_This, otherlist);
	}

	internal unsafe static Graph* IteratorItem(qz* _This)
	{
		return (Graph*)ked((qt*)_This);
	}

	/// <summary>
	/// Starts at the list's head sentinel and increments the short at offset 8 on the list for each
	/// attach.
	/// </summary>
	internal unsafe static qt* AttachIterator(qt* _Result, qr* newlist)
	{
		*(int*)_Result = (int)newlist;
		*(int*)((byte*)_Result + 4) = *(int*)newlist;
		*(short*)((byte*)newlist + 8) = (short)(*(short*)((byte*)newlist + 8) + 1);
		return _Result;
	}

	internal static double pow(double _X, int _Y)
	{
		return kga(_X, _Y);
	}

	/// <summary>
	/// Sets the engine pointer and zeroes the doubles at offsets 8 to 24, the pointers at 32 and
	/// 40, and the byte at 36.
	/// </summary>
	internal unsafe static KBoolLine* ConstructLine(KBoolLine* _Result, Bool_Engine* GC)
	{
		*(int*)_Result = (int)GC;
		*(double*)((byte*)_Result + 8) = 0.0;
		*(double*)((byte*)_Result + 16) = 0.0;
		*(double*)((byte*)_Result + 24) = 0.0;
		*(int*)((byte*)_Result + 32) = 0;
		*(int*)((byte*)_Result + 40) = 0;
		*(sbyte*)((byte*)_Result + 36) = 0;
		return _Result;
	}

	internal unsafe static void DestructLine(KBoolLine* _This)
	{
		qr* ptr = (qr*)(*(int*)((byte*)_This + 40));
		if (ptr != null)
		{
			kdm(ptr);
			delete((void*)ptr);
		}
	}

	/// <summary>
	/// Unlike the engine-only constructor, this leaves the doubles at offsets 8 to 24 as they are.
	/// </summary>
	internal unsafe static KBoolLine* ConstructLine(KBoolLine* _Result, KBoolLink* a_link, Bool_Engine* GC)
	{
		*(int*)_Result = (int)GC;
		*(int*)((byte*)_Result + 40) = 0;
		*(int*)((byte*)_Result + 32) = (int)a_link;
		*(sbyte*)((byte*)_Result + 36) = 0;
		return _Result;
	}

	internal unsafe static void EvaluatePoint(KBoolLine* _This, long X, long Y, KBoolLine* result)
	{
		kfx(result, kfx(_This, X, Y));
	}

	/// <summary>
	/// Moves the point against the vector formed by offsets 8 (x) and 16 (y). With (0, 1) and
	/// distance 2, the point (5, 5) becomes (5, 3).
	/// </summary>
	internal unsafe static void ShiftPoint(KBoolLine* _This, LPoint* a_point, double distance)
	{
		*(long*)((byte*)a_point + 8) = (long)((0.0 - *(double*)((byte*)_This + 16) * distance) + (double)(*(long*)((byte*)a_point + 8)));
		*(long*)a_point = (long)((double)(*(long*)a_point) - *(double*)((byte*)_This + 8) * distance);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Intersect(KBoolLine* _This, Node* crossing, KBoolLine* lijn)
	{
		// Treats offsets 8, 16 and 24 as a, b, c in a·x + b·y + c = 0 and solves by Cramer's rule.
		// A zero determinant means parallel lines and leaves crossing untouched. The lines x = 5
		// and y = 3 give (5, 3).
		double num = *(double*)((byte*)_This + 8) * *(double*)((byte*)lijn + 16) - *(double*)((byte*)_This + 16) * *(double*)((byte*)lijn + 8);
		if (num == 0.0)
		{
			return false;
		}
		double y = (*(double*)((byte*)_This + 24) * *(double*)((byte*)lijn + 8) - *(double*)((byte*)lijn + 24) * *(double*)((byte*)_This + 8)) / num;
		*(long*)crossing = (long)((*(double*)((byte*)lijn + 24) * *(double*)((byte*)_This + 16) - *(double*)((byte*)_This + 24) * *(double*)((byte*)lijn + 16)) / num);
		*(long*)((byte*)crossing + 8) = (long)y;
		return true;
	}

	/// <summary>
	/// Clears the pointer at offset 40 and the byte at 36, as the link constructor does.
	/// </summary>
	internal unsafe static void SetLink(KBoolLine* _This, KBoolLink* a_link)
	{
		*(int*)((byte*)_This + 40) = 0;
		*(int*)((byte*)_This + 32) = (int)a_link;
		*(sbyte*)((byte*)_This + 36) = 0;
	}

	internal unsafe static KBoolLink* GetLink(KBoolLine* _This)
	{
		return (KBoolLink*)(*(int*)((byte*)_This + 32));
	}
}
