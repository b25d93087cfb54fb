/*
 * Low-level helpers over raw memory: they build single nodes for a family of container types,
 * construct or copy elements in place, walk and copy ranges, run destroy-then-free routines, turn
 * managed strings into unmanaged buffers, and do small vector and coordinate-system arithmetic.
 * The in-place constructors share one shape: when the target is non-null they write the value, and
 * if that write throws, the finally block hands the slot to delete before the exception continues.
 * Range helpers return the address just past the last element written. The geometry routines treat
 * a vector as three doubles at byte offsets 0, 8 and 16; gm_cs_check_axis calls
 * l_crossproduct_normalized or gm_vector_normalcopy, and the latter calls gm_vector_set_len.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Obtains one node from ink with arguments 1 and 0. It then sets the three 4-byte words at
    /// offsets 0, 4 and 8 all to the word read from offset 4 of _Head, and clears the bytes at
    /// offsets 16 and 17. Example: if _Head holds 5000 at offset 4, the node's first three words
    /// are each 5000.
    /// </summary>
    internal static unsafe global::std.jc._Node* ior(global::std.hm* _Head)
    {
      global::std.jc._Node* _Node = global::Module1.ink((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    /// <summary>
    /// Same steps as ior, with inm supplying a std.je node; the builders through ipb repeat this
    /// pattern, each with its own allocator and types.
    /// </summary>
    internal static unsafe global::std.je._Node* ios(global::std.ho* _Head)
    {
      global::std.je._Node* _Node = global::Module1.inm((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.jg._Node* iot(global::std.hq* _Head)
    {
      global::std.jg._Node* _Node = global::Module1.ino((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.ji._Node* iou(global::std.hr* _Head)
    {
      global::std.ji._Node* _Node = global::Module1.inq((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.jk._Node* iov(global::std.hs* _Head)
    {
      global::std.jk._Node* _Node = global::Module1.ins((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.jm._Node* iow(global::std.ht* _Head)
    {
      global::std.jm._Node* _Node = global::Module1.inv((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.jo._Node* iox(global::std.hu* _Head)
    {
      global::std.jo._Node* _Node = global::Module1.inx((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.jq._Node* ioy(global::std.hv* _Head)
    {
      global::std.jq._Node* _Node = global::Module1.inz((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.js._Node* ioz(global::std.hw* _Head)
    {
      global::std.js._Node* _Node = global::Module1.iob((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.ju._Node* ipa(global::std.hx* _Head)
    {
      global::std.ju._Node* _Node = global::Module1.iod((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    internal static unsafe global::std.jw._Node* ipb(global::std.hy* _Head)
    {
      global::std.jw._Node* _Node = global::Module1.iof((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 16) = (sbyte)0;
      *(sbyte*)((nint)_Node + 17) = (sbyte)0;
      return _Node;
    }

    /// <summary>
    /// Same steps as ior, except the two cleared bytes sit at offsets 20 and 21, so in this node
    /// type they come four bytes later than in ior's.
    /// </summary>
    internal static unsafe global::std.jz._Node* ipc(global::std.ia* _Head)
    {
      global::std.jz._Node* _Node = global::Module1.ioh((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 20) = (sbyte)0;
      *(sbyte*)((nint)_Node + 21) = (sbyte)0;
      return _Node;
    }

    /// <summary>
    /// Same layout as ipc: three words copied from _Head, then bytes 20 and 21 cleared.
    /// </summary>
    internal static unsafe global::std.kc._Node* ipd(global::std.ib* _Head)
    {
      global::std.kc._Node* _Node = global::Module1.ioj((uint)1,0);
      *(int*)_Node = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 4) = *(int*)((nint)_Head + 4);
      *(int*)((nint)_Node + 8) = *(int*)((nint)_Head + 4);
      *(sbyte*)((nint)_Node + 20) = (sbyte)0;
      *(sbyte*)((nint)_Node + 21) = (sbyte)0;
      return _Node;
    }

    /// <summary>
    /// Forwards to the iqg overload that takes a _Nonscalar_ptr_iterator_tag and returns iqg's
    /// result, the destination end.
    /// </summary>
    internal static unsafe global::Native.IfcRootEntity** ipe(global::std.dh _First, global::std.dh _Last, global::Native.IfcRootEntity** _Dest, global::std.ew* _Al) => global::Module1.iqg(_First,_Last,_Dest,_Al,default(global::std._Nonscalar_ptr_iterator_tag));

    /// <summary>
    /// Copies a block of IfcRootEntity pointers from [_First, _Last) to _Dest as raw bytes,
    /// treating each pointer as 4 bytes wide.
    /// </summary>
    internal static unsafe global::Native.IfcRootEntity** ipf(global::Native.IfcRootEntity** _First, global::Native.IfcRootEntity** _Last, global::Native.IfcRootEntity** _Dest, global::std.ew* _Al)
    {
      // The byte difference is divided by 4 and multiplied by 4, so only whole 4-byte elements
      // count: a 12-byte span gives 3 pointers and 12 bytes copied.
      uint size = (uint)(((nint)_Last - (nint)_First) / 4 /* sizeof(global::Native.IfcRootEntity*) */ * 4 /* sizeof(global::Native.IfcRootEntity*) */);
      // The result is memmove's returned pointer advanced by size bytes; with an empty range size
      // is 0, so that pointer comes back unadvanced.
      return ((global::Native.IfcRootEntity**)((nint)global::Module1.memmove((void*)_Dest,(void*)_First,size) + (nint)size));
    }

    /// <summary>
    /// Forwards to the iqh overload taking the non-scalar tag, for ranges of sbyte pointers.
    /// </summary>
    internal static unsafe sbyte** ipg(global::std.dl _First, global::std.dl _Last, sbyte** _Dest, global::std.fc* _Al) => global::Module1.iqh(_First,_Last,_Dest,_Al,default(global::std._Nonscalar_ptr_iterator_tag));

    /// <summary>
    /// Forwards to the iqi overload taking the non-scalar tag, for ranges of Point values.
    /// </summary>
    internal static unsafe global::Native.Point* iph(global::std.dn _First, global::std.dn _Last, global::Native.Point* _Dest, global::std.fe* _Al) => global::Module1.iqi(_First,_Last,_Dest,_Al,default(global::std._Nonscalar_ptr_iterator_tag));

    /// <summary>
    /// Unlike the forwarders above, this one and ipl pass an extra 0 argument to the range routine
    /// ahead of the tag.
    /// </summary>
    internal static unsafe global::Native.Point* ipi(global::Native.Point* _First, global::Native.Point* _Last, global::Native.Point* _Dest, global::std.fe* _Al) => global::Module1.iqj(_First,_Last,_Dest,_Al,0,default(global::std._Nonscalar_ptr_iterator_tag));

    /// <summary>
    /// Constructs the Point at _Ptr from _Val through kci when _Ptr is not null; a null _Ptr makes
    /// the call a no-op.
    /// </summary>
    internal static unsafe void ipj(global::std.fe* _Alval, global::Native.Point* _Ptr, global::Native.Point* _Val)
    {
        global::Native.Point* ptr = _Ptr;
        // initialized turns true only after kci returns, so the finally block runs delete only
        // when kci threw; the exception still propagates after that.
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                global::Module1.kci(_Ptr,_Val);
            initialized = true;
        }
        finally
        {
            // ptr is the value of _Ptr taken on entry, so both arguments to delete are the same
            // address.
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Forwards to the iqk overload taking the non-scalar tag, for ranges of std.fj.
    /// </summary>
    internal static unsafe global::std.fj* ipk(global::std.dq _First, global::std.dq _Last, global::std.fj* _Dest, global::std.fg* _Al) => global::Module1.iqk(_First,_Last,_Dest,_Al,default(global::std._Nonscalar_ptr_iterator_tag));

    /// <summary>
    /// Forwards to iql with the extra 0 argument, for ranges of std.cc.
    /// </summary>
    internal static unsafe global::std.cc* ipl(global::std.cc* _First, global::std.cc* _Last, global::std.cc* _Dest, global::std.fo* _Al) => global::Module1.iql(_First,_Last,_Dest,_Al,0,default(global::std._Nonscalar_ptr_iterator_tag));

    /// <summary>
    /// Guarded in-place construction of a std.cc from _Val through hyg, with the same
    /// delete-on-throw cleanup as ipj.
    /// </summary>
    internal static unsafe void ipm(global::std.fo* _Alval, global::std.cc* _Ptr, global::std.cc* _Val)
    {
        global::std.cc* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                global::Module1.hyg(_Ptr,_Val);
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Assigns each 28-byte std.cc from [_First, _Last) onto the matching slot at _Dest through
    /// icf, front to back. It returns the address after the last slot written. Example: three
    /// elements move _Dest 84 bytes forward.
    /// </summary>
    internal static unsafe global::std.cc* imt(global::std.cc* _First, global::std.cc* _Last, global::std.cc* _Dest, global::std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        // The emptiness test comes before the loop because the do-while body would otherwise run
        // once on an empty range; with an empty range _Dest is returned unchanged.
        if (_First != _Last)
            do
            {
                global::Module1.icf(_Dest,_First);
                _Dest = (global::std.cc*)((nint)_Dest + 28) /* sizeof(global::std.cc) */;
                _First = (global::std.cc*)((nint)_First + 28) /* sizeof(global::std.cc) */;
            }
            while (_First != _Last);
        return _Dest;
    }

    /// <summary>
    /// Forwards unchanged to iqm; each one-line forwarder from here through iqa passes to the
    /// constructor in the same position from iqm through iqz.
    /// </summary>
    internal static unsafe void ipn(global::std.gl* _Alval, global::std.gm* _Pdest, global::std.gm* _Src) => global::Module1.iqm(_Alval,_Pdest,_Src);

    internal static unsafe void ipo(global::std.ie* _Alval, global::std.kg* _Pdest, global::std.kg* _Src) => global::Module1.iqn(_Alval,_Pdest,_Src);

    internal static unsafe void ipp(global::std.ii* _Alval, global::Native.IfcCartesianTransformationOperator3D** _Pdest, global::Native.IfcCartesianTransformationOperator3D** _Src) => global::Module1.iqo(_Alval,_Pdest,_Src);

    internal static unsafe void ipq(global::std.ij* _Alval, global::Native.IfcCartesianTransformationOperator3DnonUniform** _Pdest, global::Native.IfcCartesianTransformationOperator3DnonUniform** _Src) => global::Module1.iqp(_Alval,_Pdest,_Src);

    internal static unsafe void ipr(global::std.ik* _Alval, global::Native.IfcOpenShell** _Pdest, global::Native.IfcOpenShell** _Src) => global::Module1.iqq(_Alval,_Pdest,_Src);

    internal static unsafe void ips(global::std.il* _Alval, global::Native.IfcPolyline** _Pdest, global::Native.IfcPolyline** _Src) => global::Module1.iqr(_Alval,_Pdest,_Src);

    internal static unsafe void ipt(global::std.im* _Alval, global::Native.IfcPolyloop** _Pdest, global::Native.IfcPolyloop** _Src) => global::Module1.iqs(_Alval,_Pdest,_Src);

    internal static unsafe void ipu(global::std.io* _Alval, global::Native.IfcFace** _Pdest, global::Native.IfcFace** _Src) => global::Module1.iqt(_Alval,_Pdest,_Src);

    internal static unsafe void ipv(global::std.ip* _Alval, global::Native.IfcFaceOuterBound** _Pdest, global::Native.IfcFaceOuterBound** _Src) => global::Module1.iqu(_Alval,_Pdest,_Src);

    internal static unsafe void ipw(global::std.iq* _Alval, global::Native.IfcShapeRepresentation** _Pdest, global::Native.IfcShapeRepresentation** _Src) => global::Module1.iqv(_Alval,_Pdest,_Src);

    internal static unsafe void ipx(global::std.ir* _Alval, global::Native.IfcRepresentationMap** _Pdest, global::Native.IfcRepresentationMap** _Src) => global::Module1.iqw(_Alval,_Pdest,_Src);

    internal static unsafe void ipy(global::std.it* _Alval, global::Native.IfcShellBasedSurfaceModel** _Pdest, global::Native.IfcShellBasedSurfaceModel** _Src) => global::Module1.iqx(_Alval,_Pdest,_Src);

    internal static unsafe void ipz(global::std.iu* _Alval, global::std.kt* _Pdest, global::std.kt* _Src) => global::Module1.iqy(_Alval,_Pdest,_Src);

    internal static unsafe void iqa(global::std.iv* _Alval, global::std.ku* _Pdest, global::std.ku* _Src) => global::Module1.iqz(_Alval,_Pdest,_Src);

    /// <summary>
    /// Copies one 4-byte word from _Val into _Ptr when _Ptr is not null, the same pointer width ipf
    /// assumes; iqc, iqo through iqx and ire do the same for their own pointer types.
    /// </summary>
    internal static unsafe void iqb(global::Native.IfcRootEntity** _Ptr, global::Native.IfcRootEntity** _Val)
    {
        global::Native.IfcRootEntity** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqc(sbyte** _Ptr, sbyte** _Val)
    {
        sbyte** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Same guarded Point construction through kci as ipj, without the allocator parameter.
    /// </summary>
    internal static unsafe void iqd(global::Native.Point* _Ptr, global::Native.Point* _Val)
    {
        global::Native.Point* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                global::Module1.kci(_Ptr,_Val);
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Constructs the std.fj at _Ptr from _Val through hzr; if hzr throws, the slot goes to delete
    /// before the exception continues.
    /// </summary>
    internal static unsafe void iqe(global::std.fj* _Ptr, global::std.fj* _Val)
    {
        global::std.fj* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                global::Module1.hzr(_Ptr,_Val);
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Counterpart of ipm without an allocator: builds the std.cc at _Ptr from _Val through hyg.
    /// </summary>
    internal static unsafe void iqf(global::std.cc* _Ptr, global::std.cc* _Val)
    {
        global::std.cc* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                global::Module1.hyg(_Ptr,_Val);
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Assignment entry for std.cc: hands both operands to icf and returns icf's result. imt makes
    /// the same call for each element.
    /// </summary>
    internal static unsafe global::std.cc* lek(global::std.cc* _this, global::std.cc* _Right) => global::Module1.icf(_this,_Right);

    /// <summary>
    /// Copies an 8-byte std.gm as two 4-byte words, at offsets 0 and 4, from _Val into _Ptr.
    /// </summary>
    internal static unsafe void iqm(global::std.gl* _Alval, global::std.gm* _Ptr, global::std.gm* _Val)
    {
        global::std.gm* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
            }
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Builds the std.kg at _Ptr through irc. irc copies the word at offset 0 and hands the part at
    /// offset 4 to hxf.
    /// </summary>
    internal static unsafe void iqn(global::std.ie* _Alval, global::std.kg* _Ptr, global::std.kg* _Val)
    {
        global::std.kg* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                global::Module1.irc(_Ptr,_Val);
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqo(global::std.ii* _Alval, global::Native.IfcCartesianTransformationOperator3D** _Ptr, global::Native.IfcCartesianTransformationOperator3D** _Val)
    {
        global::Native.IfcCartesianTransformationOperator3D** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqp(global::std.ij* _Alval, global::Native.IfcCartesianTransformationOperator3DnonUniform** _Ptr, global::Native.IfcCartesianTransformationOperator3DnonUniform** _Val)
    {
        global::Native.IfcCartesianTransformationOperator3DnonUniform** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqq(global::std.ik* _Alval, global::Native.IfcOpenShell** _Ptr, global::Native.IfcOpenShell** _Val)
    {
        global::Native.IfcOpenShell** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqr(global::std.il* _Alval, global::Native.IfcPolyline** _Ptr, global::Native.IfcPolyline** _Val)
    {
        global::Native.IfcPolyline** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqs(global::std.im* _Alval, global::Native.IfcPolyloop** _Ptr, global::Native.IfcPolyloop** _Val)
    {
        global::Native.IfcPolyloop** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqt(global::std.io* _Alval, global::Native.IfcFace** _Ptr, global::Native.IfcFace** _Val)
    {
        global::Native.IfcFace** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqu(global::std.ip* _Alval, global::Native.IfcFaceOuterBound** _Ptr, global::Native.IfcFaceOuterBound** _Val)
    {
        global::Native.IfcFaceOuterBound** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqv(global::std.iq* _Alval, global::Native.IfcShapeRepresentation** _Ptr, global::Native.IfcShapeRepresentation** _Val)
    {
        global::Native.IfcShapeRepresentation** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqw(global::std.ir* _Alval, global::Native.IfcRepresentationMap** _Ptr, global::Native.IfcRepresentationMap** _Val)
    {
        global::Native.IfcRepresentationMap** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    internal static unsafe void iqx(global::std.it* _Alval, global::Native.IfcShellBasedSurfaceModel** _Ptr, global::Native.IfcShellBasedSurfaceModel** _Val)
    {
        global::Native.IfcShellBasedSurfaceModel** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Copies the 4-byte word at offset 0 and only the single byte at offset 4; any destination
    /// bytes after that keep their prior contents.
    /// </summary>
    internal static unsafe void iqy(global::std.iu* _Alval, global::std.kt* _Ptr, global::std.kt* _Val)
    {
        global::std.kt* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
                *(byte*)((nint)_Ptr + 4) = *(byte*)((nint)_Val + 4);
            }
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Copies two 4-byte words, as iqm does, but for std.ku.
    /// </summary>
    internal static unsafe void iqz(global::std.iv* _Alval, global::std.ku* _Ptr, global::std.ku* _Val)
    {
        global::std.ku* ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
            }
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Returns the element-slot pointer stored at the start of the iterator object.
    /// </summary>
    internal static unsafe global::Native.IfcGeometricRepresentationSubContext** ira(global::std.eb* __that) => *((global::Native.IfcGeometricRepresentationSubContext***)__that);

    /// <summary>
    /// Advances the stored slot pointer by one element and returns the same iterator, so calls can
    /// be chained. With the 4-byte pointer width used above, one element is 4 bytes.
    /// </summary>
    internal static unsafe global::std.eb* irb(global::std.eb* __this)
    {
        *((global::Native.IfcGeometricRepresentationSubContext***)__this) += 1;
        return __this;
    }

    /// <summary>
    /// Copies _Right into _this by viewing both as std.ll, through ird. The uint at offset 0 is
    /// copied directly, and the std.ce at offset 4 is copied through hxf.
    /// </summary>
    internal static unsafe global::std.kg* irc(global::std.kg* _this, global::std.kg* _Right)
    {
        global::Module1.ird((global::std.ll*)_this,(uint*)_Right,(global::std.ce*)((nint)_Right + 4));
        return _this;
    }

    /// <summary>
    /// The word is written before hxf runs, so if hxf throws, _this already holds the new first
    /// word but an unfinished second part.
    /// </summary>
    internal static unsafe global::std.ll* ird(global::std.ll* _this, uint* _Val1, global::std.ce* _Val2)
    {
        *(int*)_this = *(int*)_Val1;
        global::Module1.hxf((global::std.ce*)((nint)_this + 4),_Val2);
        return _this;
    }

    /// <summary>
    /// Single-word pointer copy with the same guarded shape as iqb.
    /// </summary>
    internal static unsafe void ire(global::Native.IfcGeometricRepresentationSubContext** _Ptr, global::Native.IfcGeometricRepresentationSubContext** _Val)
    {
        global::Native.IfcGeometricRepresentationSubContext** ptr = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)_Val;
            initialized = true;
        }
        finally
        {
            if (!initialized)
                global::Module1.delete((void*)ptr,(void*)_Ptr);
        }
    }

    /// <summary>
    /// Allocates an unmanaged ANSI copy of the string with StringToHGlobalAnsi; the caller owns the
    /// buffer and releases it with FreeLPCTSTR.
    /// </summary>
    internal static unsafe sbyte* StringToLPCTSTR(string strString)
    {
      // A null or empty input becomes "-", so the native side always gets a buffer holding at
      // least one character.
      if (string.IsNullOrEmpty(strString))
        strString = "-";
      return (sbyte*) System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(strString).ToPointer();
    }

    /// <summary>
    /// Wide-character counterpart: StringToHGlobalUni copies the UTF-16 text, with the same "-"
    /// substitution; release the buffer with FreeLPCTWSTR.
    /// </summary>
    internal static unsafe char* StringToLPCTWSTR(string strString)
    {
      if (string.IsNullOrEmpty(strString))
        strString = "-";
      return (char*) System.Runtime.InteropServices.Marshal.StringToHGlobalUni(strString).ToPointer();
    }

    /// <summary>
    /// Frees a buffer returned by StringToLPCTSTR; FreeHGlobal treats a zero pointer as nothing to
    /// free.
    /// </summary>
    internal static unsafe void FreeLPCTSTR(sbyte* lpszString)
    {
      System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(lpszString));
    }

    /// <summary>
    /// Frees a buffer returned by StringToLPCTWSTR through the same HGlobal heap.
    /// </summary>
    internal static unsafe void FreeLPCTWSTR(char* lpwszString)
    {
      System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(lpwszString));
    }

    /// <summary>
    /// Runs hzs on _this first, then frees the storage only when bit 0 of flags is set. With flags
    /// 0 the object is torn down but its memory is kept. The address is returned either way.
    /// </summary>
    internal static unsafe void* irf(global::std.fj* _this, uint flags)
    {
        global::Module1.hzs(_this);
        if ((flags & 1U) != 0)
            global::Module1.delete((void*)_this);
        return ((void*)_this);
    }

    /// <summary>
    /// Same destroy-then-optionally-free steps for std.cc, with hyh doing the teardown. Only bit 0
    /// is tested, so flags 3 frees and flags 2 does not.
    /// </summary>
    internal static unsafe void* irg(global::std.cc* _this, uint flags)
    {
        global::Module1.hyh(_this);
        if ((flags & 1U) != 0)
            global::Module1.delete((void*)_this);
        return ((void*)_this);
    }

    /// <summary>
    /// For std.kg the teardown goes through iri, which acts only on the std.ce at offset 4; the
    /// uint at offset 0 gets no cleanup call.
    /// </summary>
    internal static unsafe void* irh(global::std.kg* _this, uint flags)
    {
        global::Module1.iri((global::std.ll*)_this);
        if ((flags & 1U) != 0)
            global::Module1.delete((void*)_this);
        return ((void*)_this);
    }

    /// <summary>
    /// Passes the std.ce at offset 4 to hxh; this is the same part that ird copies through hxf.
    /// </summary>
    internal static unsafe void iri(global::std.ll* _this) => global::Module1.hxh((global::std.ce*)((nint)_this + 4));

    /// <summary>
    /// Rescales the three-double vector at v to length L in place and returns 0. It returns -1 and
    /// leaves v untouched when the squared length is below 1E-06, that is, a length under 0.001.
    /// Example: (3, 4, 0) with L = 2 gives len2 25 and factor 2 / 5 = 0.4, so v becomes (1.2, 1.6,
    /// 0). A negative L reverses the direction.
    /// </summary>
    internal static unsafe int gm_vector_set_len(double* v, double L)
    {
        double y = *(double*)((nint)v + 8);
        double x = *v;
        double z = *(double*)((nint)v + 16);
        double len2 = x * x + y * y + z * z;
        if (len2 < 1E-06)
            return -1;
        // len is the scale factor L / |v|, not a length; each component is multiplied by it.
        double len = L / global::Module1.sqrt(len2);
        *v *= len;
        *(double*)((nint)v + 8) = len * *(double*)((nint)v + 8);
        *(double*)((nint)v + 16) = len * *(double*)((nint)v + 16);
        // Snapping to an axis happens only for unit-length requests, when L is within 1E-10 of 1;
        // other lengths keep the scaled values.
        bool f = global::Module1.fabs(L - 1.0) < 1E-10;
        if (f)
        {
            // Checks x, then y, then z. The first component whose magnitude exceeds 0.999999999999
            // becomes exactly +1 or -1, and the other two become 0. Example: a scaled result of
            // (0.9999999999995, 1E-6, 0) snaps to (1, 0, 0).
            bool b = global::Module1.fabs(*v) > 0.999999999999;
            if (b)
            {
                *(double*)((nint)v + 16) = 0.0;
                *(double*)((nint)v + 8) = 0.0;
                // Zero cannot reach this sign test, because the magnitude test already passed, so
                // the result is +1 or -1.
                double l = (double)(*v > 0 ? 1 : -1);
                *v = l;
            }
            else
            {
                bool f2 = global::Module1.fabs(*(double*)((nint)v + 8)) > 0.999999999999;
                if (f2)
                {
                    *(double*)((nint)v + 16) = 0.0;
                    *v = 0.0;
                    double m = (double)(*(double*)((nint)v + 8) > 0 ? 1 : -1);
                    *(double*)((nint)v + 8) = m;
                }
                else
                {
                    bool t = global::Module1.fabs(*(double*)((nint)v + 16)) > 0.999999999999;
                    if (t)
                    {
                        *(double*)((nint)v + 8) = 0.0;
                        *v = 0.0;
                        double n = (double)(*(double*)((nint)v + 16) > 0 ? 1 : -1);
                        *(double*)((nint)v + 16) = n;
                    }
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Writes u1 × u2 into v, scales it to unit length and snaps near-axis results exactly onto an
    /// axis. Example: u1 = (1, 0, 0) and u2 = (0, 1, 0) give (0, 0, 1). v is written one component
    /// at a time while u1 and u2 are still being read, so v must not share memory with either
    /// input.
    /// </summary>
    internal static unsafe void l_crossproduct_normalized(double* u1, double* u2, double* v)
    {
        *v = *(double*)((nint)u2 + 16) * (*(double*)((nint)u1 + 8)) - *(double*)((nint)u1 + 16) * (*(double*)((nint)u2 + 8));
        *(double*)((nint)v + 8) = *(double*)((nint)u1 + 16) * (*u2) - *u1 * *(double*)((nint)u2 + 16);
        // The z component is kept in a local because it is reused in len2 below.
        double z = (*u1) * (*(double*)((nint)u2 + 8)) - (*u2) * (*(double*)((nint)u1 + 8));
        *(double*)((nint)v + 16) = z;
        double len2 = *v * (*v) + *(double*)((nint)v + 8) * (*(double*)((nint)v + 8)) + z * z;
        // A squared length under 1E-08 (a length below 1E-4), as with parallel or zero inputs,
        // leaves the raw cross product in v; nothing is scaled and no status is returned.
        bool z2 = len2 < 1E-08;
        if (!z2)
        {
            double len = global::Module1.sqrt(len2);
            double type = *v / len;
            *v = type;
            double len2_2 = *(double*)((nint)v + 8) / len;
            *(double*)((nint)v + 8) = len2_2;
            double len2_3 = *(double*)((nint)v + 16) / len;
            *(double*)((nint)v + 16) = len2_3;
            // Snap checks run in the order +x, -x, +y, -y, +z, -z on the normalized components
            // held in type, len2_2 and len2_3. The first match sets v to that exact axis vector.
            bool f = type > 0.999999999999;
            if (f)
            {
                *(double*)((nint)v + 16) = 0.0;
                *(double*)((nint)v + 8) = 0.0;
                *v = 1.0;
            }
            else
            {
                bool f2 = type < -0.999999999999;
                if (f2)
                {
                    *(double*)((nint)v + 16) = 0.0;
                    *(double*)((nint)v + 8) = 0.0;
                    *v = -1.0;
                }
                else
                {
                    // len2_2 and len2_3 still equal the normalized y and z, since nothing has
                    // overwritten them on this path, so testing the locals matches testing v.
                    bool t = len2_2 > 0.999999999999;
                    if (t)
                    {
                        *(double*)((nint)v + 16) = 0.0;
                        *v = 0.0;
                        *(double*)((nint)v + 8) = 1.0;
                    }
                    else
                    {
                        bool f3 = len2_2 < -0.999999999999;
                        if (f3)
                        {
                            *(double*)((nint)v + 16) = 0.0;
                            *v = 0.0;
                            *(double*)((nint)v + 8) = -1.0;
                        }
                        else
                        {
                            bool f4 = len2_3 > 0.999999999999;
                            if (f4)
                            {
                                *(double*)((nint)v + 8) = 0.0;
                                *v = 0.0;
                                *(double*)((nint)v + 16) = 1.0;
                            }
                            else
                            {
                                bool f5 = len2_3 < -0.999999999999;
                                if (f5)
                                {
                                    *(double*)((nint)v + 8) = 0.0;
                                    *v = 0.0;
                                    *(double*)((nint)v + 16) = -1.0;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies sour into dest, then normalizes dest with snapping. The status from gm_vector_set_len
    /// is dropped, so a source shorter than 0.001 reaches dest as an unscaled copy.
    /// </summary>
    internal static unsafe void gm_vector_normalcopy(double* dest, double* sour)
    {
        *dest = *sour;
        *(double*)((nint)dest + 8) = *(double*)((nint)sour + 8);
        *(double*)((nint)dest + 16) = *(double*)((nint)sour + 16);
        global::Module1.gm_vector_set_len(dest,1.0);
    }

    /// <summary>
    /// Fills three unit-axis outputs from up to three inputs. Each input that is given is
    /// normalized into its output. A null input is rebuilt as the cross product of the other two in
    /// cyclic order: X = Y × Z, Y = Z × X, Z = X × Y. The cross products read the raw inputs, not
    /// the normalized outputs. At most one input may be null, because a second null would reach
    /// l_crossproduct_normalized as an operand. Example: vXax null, vYax (0, 2, 0) and vZax (0, 0,
    /// 3) give (6, 0, 0), stored as vXdir (1, 0, 0).
    /// </summary>
    internal static unsafe void gm_cs_check_axis(double* vXax, double* vYax, double* vZax, double* vXdir, double* vYdir, double* vZdir)
    {
        bool f = vXax == null;
        if (f)
            global::Module1.l_crossproduct_normalized(vYax,vZax,vXdir);
        else
            global::Module1.gm_vector_normalcopy(vXdir,vXax);
        bool f2 = vYax == null;
        if (f2)
            global::Module1.l_crossproduct_normalized(vZax,vXax,vYdir);
        else
            global::Module1.gm_vector_normalcopy(vYdir,vYax);
        bool f3 = vZax == null;
        if (f3)
            global::Module1.l_crossproduct_normalized(vXax,vYax,vZdir);
        else
            global::Module1.gm_vector_normalcopy(vZdir,vZax);
    }

    /// <summary>
    /// Swaps entries k and i of the table at cs, one double at a time through md. Each entry is 32
    /// bytes holding four doubles at offsets 0, 8, 16 and 24. Neither index is checked against the
    /// table size, and k equal to i leaves the entry unchanged. Example: k = 1 and i = 3 exchange
    /// the entries at cs + 32 and cs + 96.
    /// </summary>
    internal static unsafe void irj(global::g.og* cs, int k, int i)
    {
        global::g.og* a = (global::g.og*)((nint)cs + k * 32 /* sizeof(global::g.og) */);
        double md = *(double*)a;
        global::g.og* b = (global::g.og*)((nint)cs + i * 32 /* sizeof(global::g.og) */);
        *(double*)a = *(double*)b;
        *(double*)b = md;
        md = *(double*)((nint)a + 8);
        *(double*)((nint)a + 8) = *(double*)((nint)b + 8);
        *(double*)((nint)b + 8) = md;
        md = *(double*)((nint)a + 16);
        *(double*)((nint)a + 16) = *(double*)((nint)b + 16);
        *(double*)((nint)b + 16) = md;
        md = *(double*)((nint)a + 24);
        *(double*)((nint)a + 24) = *(double*)((nint)b + 24);
        *(double*)((nint)b + 24) = md;
    }

    /// <summary>
    /// Multiplies all four doubles of entry i, at cs + i * 32, by coeff in place. Example: entry
    /// (2, 4, 6, 8) with coeff 0.5 becomes (1, 2, 3, 4); coeff 0 sets every value in the entry to
    /// 0.
    /// </summary>
    internal static unsafe void irk(global::g.og* cs, int i, double coeff)
    {
        global::g.og* a = (global::g.og*)((nint)cs + i * 32 /* sizeof(global::g.og) */);
        *(double*)a = *(double*)a * coeff;
        *(double*)((nint)a + 8) = *(double*)((nint)a + 8) * coeff;
        *(double*)((nint)a + 16) = *(double*)((nint)a + 16) * coeff;
        *(double*)((nint)a + 24) = *(double*)((nint)a + 24) * coeff;
    }
}
