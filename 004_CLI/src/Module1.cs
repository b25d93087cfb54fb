internal partial class Module1
{
    /// <summary>
    /// Returns true when the first int-sized field of _This differs from that of _Right. Only that
    /// stored address is compared, so two values holding 0x1000 give false.
    /// </summary>
    internal unsafe static bool ids(std.ds* _This, std.ds* _Right) =>
        (*((int*)_This) == *((int*)_Right)) == false;

    /// <summary>
    /// Reads the first int of _This and reinterprets it as the address of a
    /// SimplifiedSpaceBoundary. There is no null check, so a zero field yields a null pointer.
    /// </summary>
    internal unsafe static Native.SimplifiedSpaceBoundary* idt(std.dt* _This) =>
        (Native.SimplifiedSpaceBoundary*)*((int*)_This);

    /// <summary>
    /// Advances the stored address by 200 bytes in place and returns _This so calls can chain. 200
    /// bytes is the same 50-int stride imq uses to walk SimplifiedSpaceBoundary ranges, so one call
    /// moves one element.
    /// </summary>
    internal unsafe static std.dt* idu(std.dt* _This)
    {
        *((int*)_This) += 200;
        return _This;
    }

    /// <summary>
    /// Reads the first int of _This as the address of an IfcClipping pointer slot. iga advances
    /// that address by 4 bytes, one slot per step.
    /// </summary>
    internal unsafe static Native.IfcClipping** idw(std.du* _This) =>
        (Native.IfcClipping**)*((int*)_This);

    /// <summary>
    /// Inequality on the stored address, the same test as ids for this type.
    /// </summary>
    internal unsafe static bool idx(std.du* _This, std.du* _Right) =>
        (*((int*)_This) == *((int*)_Right)) == false;

    /// <summary>
    /// Same read as idw, applied to a std.dv value.
    /// </summary>
    internal unsafe static Native.IfcClipping** idy(std.dv* _This) =>
        (Native.IfcClipping**)*((int*)_This);

    /// <summary>
    /// Reads the first int of _This as the address of a std.cc element. imu steps such elements 28
    /// bytes apart.
    /// </summary>
    internal unsafe static std.cc* idz(std.dx* _This) =>
        (std.cc*)*((int*)_This);

    /// <summary>
    /// Writes the node address into the first int of _This and returns _This. _Plist does not
    /// affect the result.
    /// </summary>
    internal unsafe static std.dz* ieb(std.dz* _This, std.fq._Node* _Pnode, std.fr* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    /// <summary>
    /// The whole effect is whatever igc does to _This viewed as a std.ic. The same pointer is
    /// returned so the call can chain.
    /// </summary>
    internal unsafe static std.dz* iec(std.dz* _This)
    {
        igc((std.ic*)_This);
        return _This;
    }

    /// <summary>
    /// Inequality on the first int field of the two std.dy values.
    /// </summary>
    internal unsafe static bool ied(std.dy* _This, std.dy* _Right) =>
        (*((int*)_This) == *((int*)_Right)) == false;

    /// <summary>
    /// Sets up an empty structure. The int at word 2 is set to zero, and one node from ini(1, 0) is
    /// stored at word 1. All three link words of that node point back to the node itself. Bytes 32
    /// and 33 are then set to 1. iku stops on any node whose byte 33 is nonzero, so this
    /// self-linked node ends every teardown walk.
    /// </summary>
    internal unsafe static std.hk* iek(std.hk* _This, std.er* _Parg, std.ie* _Al)
    {
        *((int*)_This + 2) = 0;
        std.iy._Node* _Pnode = ini(1, 0);
        *((int*)_This + 1) = (int)_Pnode;
        *((int*)_Pnode) = (int)_Pnode;
        *((int*)_Pnode + 1) = (int)_Pnode;
        *((int*)_Pnode + 2) = (int)_Pnode;
        *((sbyte*)_Pnode + 32) = 1;
        *((sbyte*)_Pnode + 33) = 1;
        return _This;
    }

    /// <summary>
    /// Frees the node _Ptr points to with a single delete call. iek through ifj repeat this for
    /// their own node types.
    /// </summary>
    internal unsafe static void iel(std.ix* _This, std.iy._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void ien(std.iz* _This, std.ja._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void iep(std.jb* _This, std.jc._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void ier(std.jd* _This, std.je._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void iet(std.jf* _This, std.jg._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void iev(std.jh* _This, std.ji._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void iex(std.jj* _This, std.jk._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void iez(std.jl* _This, std.jm._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void ifb(std.jn* _This, std.jo._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void ifd(std.jp* _This, std.jq._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void iff(std.jr* _This, std.js._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void ifh(std.jt* _This, std.ju._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void ifj(std.jv* _This, std.jw._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same setup as iek for std.jz nodes, whose two flag bytes sit at offsets 20 and 21. ilw stops
    /// on byte 21.
    /// </summary>
    internal unsafe static std.ia* ifm(std.ia* _This, std.er* _Parg, std.iu* _Al)
    {
        *((int*)_This + 2) = 0;
        std.jz._Node* _Pnode = ioh(1, 0);
        *((int*)_This + 1) = (int)_Pnode;
        *((int*)_Pnode) = (int)_Pnode;
        *((int*)_Pnode + 1) = (int)_Pnode;
        *((int*)_Pnode + 2) = (int)_Pnode;
        *((sbyte*)_Pnode + 20) = 1;
        *((sbyte*)_Pnode + 21) = 1;
        return _This;
    }

    internal unsafe static void ifn(std.jy* _This, std.jz._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same setup as ifm for std.kc nodes. Flags are at offsets 20 and 21, and ilz tests byte 21.
    /// </summary>
    internal unsafe static std.ib* ifq(std.ib* _This, std.er* _Parg, std.iv* _Al)
    {
        *((int*)_This + 2) = 0;
        std.kc._Node* _Pnode = ioj(1, 0);
        *((int*)_This + 1) = (int)_Pnode;
        *((int*)_Pnode) = (int)_Pnode;
        *((int*)_Pnode + 1) = (int)_Pnode;
        *((int*)_Pnode + 2) = (int)_Pnode;
        *((sbyte*)_Pnode + 20) = 1;
        *((sbyte*)_Pnode + 21) = 1;
        return _This;
    }

    internal unsafe static void ifr(std.kb* _This, std.kc._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Steps the stored address by 4 bytes, one pointer-sized element per call.
    /// </summary>
    internal unsafe static std.df* ifs(std.df* _This)
    {
        *((int*)_This) += 4;
        return _This;
    }

    /// <summary>
    /// Same 4-byte step. imf walks IfcRootEntity pointer slots over std.dh ranges.
    /// </summary>
    internal unsafe static std.dh* ift(std.dh* _This)
    {
        *((int*)_This) += 4;
        return _This;
    }

    /// <summary>
    /// Same 4-byte step. imh walks sbyte pointer slots over std.dl ranges.
    /// </summary>
    internal unsafe static std.dj* ifu(std.dj* _This)
    {
        *((int*)_This) += 4;
        return _This;
    }

    internal unsafe static std.dl* ifv(std.dl* _This)
    {
        *((int*)_This) += 4;
        return _This;
    }

    /// <summary>
    /// Steps 40 bytes, the Point stride imm uses (10 ints). For example, 0x1000 becomes 0x1028.
    /// </summary>
    internal unsafe static std.dn* ifw(std.dn* _This)
    {
        *((int*)_This) += 40;
        return _This;
    }

    /// <summary>
    /// Unlike ids, idx and ied, this returns true when the two stored addresses are equal.
    /// </summary>
    internal unsafe static bool ifx(std.dn* _This, std.dn* _Right) =>
        *((int*)_This) == *((int*)_Right);

    /// <summary>
    /// Steps 16 bytes, matching the std.fj stride of 4 ints in imo.
    /// </summary>
    internal unsafe static std.dq* ify(std.dq* _This)
    {
        *((int*)_This) += 16;
        return _This;
    }

    /// <summary>
    /// Same 200-byte step as idu, here for the std.ds type that ids compares.
    /// </summary>
    internal unsafe static std.ds* ifz(std.ds* _This)
    {
        *((int*)_This) += 200;
        return _This;
    }

    internal unsafe static std.du* iga(std.du* _This)
    {
        *((int*)_This) += 4;
        return _This;
    }

    /// <summary>
    /// Accepts _Ptr only if it is non-null and lies in [lep(_This), lep(_This) + 2 * n). Here n is
    /// the int at word 4, and 2 is the byte size of a char. For example, lep = 0x2000 and n = 5
    /// accept 0x2000 through 0x2009. The casts to uint keep addresses above 2^31 in order.
    /// </summary>
    internal unsafe static bool igf(std.cd* _This, char* _Ptr) =>
        _Ptr != null && (uint)_Ptr >= (uint)lep(_This) && (uint)(*((int*)_This + 4) * 2 + (uint)lep(_This)) > (uint)_Ptr;

    /// <summary>
    /// Reads word 1 of _This as a node address and adds 4 bytes. The result points at that node's
    /// second link word, the same slot igl returns for a given node.
    /// </summary>
    internal unsafe static std.iy._Node** igh(std.gp* _This) =>
        (std.iy._Node**)(*((int*)_This + 1) + 4);

    /// <summary>
    /// Flag byte at offset 32, which iek sets to 1 and iop clears to 0.
    /// </summary>
    internal unsafe static sbyte* igi(std.iy._Node* _Pnode) =>
        (sbyte*)_Pnode + 32;

    /// <summary>
    /// Flag byte at offset 33, the one iku tests to know where to stop.
    /// </summary>
    internal unsafe static sbyte* igj(std.iy._Node* _Pnode) =>
        (sbyte*)_Pnode + 33;

    /// <summary>
    /// Link word 0. iku continues its loop through this link rather than recursing.
    /// </summary>
    internal unsafe static std.iy._Node** igk(std.iy._Node* _Pnode) =>
        (std.iy._Node**)_Pnode;

    internal unsafe static std.iy._Node** igl(std.iy._Node* _Pnode) =>
        (std.iy._Node**)_Pnode + 1;

    /// <summary>
    /// Link word 2. iku recurses into this link before freeing the node.
    /// </summary>
    internal unsafe static std.iy._Node** igm(std.iy._Node* _Pnode) =>
        (std.iy._Node**)_Pnode + 2;

    /// <summary>
    /// Same word-1-plus-4 lookup as igh, for std.ja nodes. Nodes ja through jw carry their flag
    /// byte at offset 16; ioq also clears offset 17.
    /// </summary>
    internal unsafe static std.ja._Node** igp(std.gr* _This) =>
        (std.ja._Node**)(*((int*)_This + 1) + 4);

    /// <summary>
    /// Offset-16 flag byte of a std.ja node. The accessor groups for jc, je, jg, ji, jk, jm, jo,
    /// jq, js, ju and jw below repeat this pattern.
    /// </summary>
    internal unsafe static sbyte* igq(std.ja._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.ja._Node** igr(std.ja._Node* _Pnode) =>
        (std.ja._Node**)_Pnode;

    internal unsafe static std.ja._Node** igs(std.ja._Node* _Pnode) =>
        (std.ja._Node**)_Pnode + 1;

    internal unsafe static std.jc._Node** igu(std.gs* _This) =>
        (std.jc._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* igv(std.jc._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.jc._Node** igw(std.jc._Node* _Pnode) =>
        (std.jc._Node**)_Pnode;

    internal unsafe static std.jc._Node** igx(std.jc._Node* _Pnode) =>
        (std.jc._Node**)_Pnode + 1;

    internal unsafe static std.je._Node** igz(std.gt* _This) =>
        (std.je._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* iha(std.je._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.je._Node** ihb(std.je._Node* _Pnode) =>
        (std.je._Node**)_Pnode;

    internal unsafe static std.je._Node** ihc(std.je._Node* _Pnode) =>
        (std.je._Node**)_Pnode + 1;

    internal unsafe static std.jg._Node** ihe(std.gu* _This) =>
        (std.jg._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* ihf(std.jg._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.jg._Node** ihg(std.jg._Node* _Pnode) =>
        (std.jg._Node**)_Pnode;

    internal unsafe static std.jg._Node** ihh(std.jg._Node* _Pnode) =>
        (std.jg._Node**)_Pnode + 1;

    internal unsafe static std.ji._Node** ihj(std.gv* _This) =>
        (std.ji._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* ihk(std.ji._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.ji._Node** ihl(std.ji._Node* _Pnode) =>
        (std.ji._Node**)_Pnode;

    internal unsafe static std.ji._Node** ihm(std.ji._Node* _Pnode) =>
        (std.ji._Node**)_Pnode + 1;

    internal unsafe static std.jk._Node** iho(std.gw* _This) =>
        (std.jk._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* ihp(std.jk._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.jk._Node** ihq(std.jk._Node* _Pnode) =>
        (std.jk._Node**)_Pnode;

    internal unsafe static std.jk._Node** ihr(std.jk._Node* _Pnode) =>
        (std.jk._Node**)_Pnode + 1;

    internal unsafe static std.jm._Node** iht(std.gx* _This) =>
        (std.jm._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* ihu(std.jm._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.jm._Node** ihv(std.jm._Node* _Pnode) =>
        (std.jm._Node**)_Pnode;

    internal unsafe static std.jm._Node** ihw(std.jm._Node* _Pnode) =>
        (std.jm._Node**)_Pnode + 1;

    internal unsafe static std.jo._Node** ihy(std.gy* _This) =>
        (std.jo._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* ihz(std.jo._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.jo._Node** iia(std.jo._Node* _Pnode) =>
        (std.jo._Node**)_Pnode;

    internal unsafe static std.jo._Node** iib(std.jo._Node* _Pnode) =>
        (std.jo._Node**)_Pnode + 1;

    internal unsafe static std.jq._Node** iid(std.gz* _This) =>
        (std.jq._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* iie(std.jq._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.jq._Node** iif(std.jq._Node* _Pnode) =>
        (std.jq._Node**)_Pnode;

    internal unsafe static std.jq._Node** iig(std.jq._Node* _Pnode) =>
        (std.jq._Node**)_Pnode + 1;

    internal unsafe static std.js._Node** iii(std.ha* _This) =>
        (std.js._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* iij(std.js._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.js._Node** iik(std.js._Node* _Pnode) =>
        (std.js._Node**)_Pnode;

    internal unsafe static std.js._Node** iil(std.js._Node* _Pnode) =>
        (std.js._Node**)_Pnode + 1;

    internal unsafe static std.ju._Node** iin(std.hb* _This) =>
        (std.ju._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* iio(std.ju._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.ju._Node** iip(std.ju._Node* _Pnode) =>
        (std.ju._Node**)_Pnode;

    internal unsafe static std.ju._Node** iiq(std.ju._Node* _Pnode) =>
        (std.ju._Node**)_Pnode + 1;

    internal unsafe static std.jw._Node** iis(std.hc* _This) =>
        (std.jw._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* iit(std.jw._Node* _Pnode) =>
        (sbyte*)_Pnode + 16;

    internal unsafe static std.jw._Node** iiu(std.jw._Node* _Pnode) =>
        (std.jw._Node**)_Pnode;

    internal unsafe static std.jw._Node** iiv(std.jw._Node* _Pnode) =>
        (std.jw._Node**)_Pnode + 1;

    /// <summary>
    /// std.jz nodes keep flags at offsets 20 and 21, which match the bytes ifm sets and ilw tests.
    /// </summary>
    internal unsafe static std.jz._Node** iiy(std.hd* _This) =>
        (std.jz._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* iiz(std.jz._Node* _Pnode) =>
        (sbyte*)_Pnode + 20;

    internal unsafe static sbyte* ija(std.jz._Node* _Pnode) =>
        (sbyte*)_Pnode + 21;

    internal unsafe static std.jz._Node** ijb(std.jz._Node* _Pnode) =>
        (std.jz._Node**)_Pnode;

    internal unsafe static std.jz._Node** ijc(std.jz._Node* _Pnode) =>
        (std.jz._Node**)_Pnode + 1;

    internal unsafe static std.jz._Node** ijd(std.jz._Node* _Pnode) =>
        (std.jz._Node**)_Pnode + 2;

    /// <summary>
    /// Same accessor set for std.kc nodes, with flags at offsets 20 and 21 as written by ifq.
    /// </summary>
    internal unsafe static std.kc._Node** ijh(std.he* _This) =>
        (std.kc._Node**)(*((int*)_This + 1) + 4);

    internal unsafe static sbyte* iji(std.kc._Node* _Pnode) =>
        (sbyte*)_Pnode + 20;

    internal unsafe static sbyte* ijj(std.kc._Node* _Pnode) =>
        (sbyte*)_Pnode + 21;

    internal unsafe static std.kc._Node** ijk(std.kc._Node* _Pnode) =>
        (std.kc._Node**)_Pnode;

    internal unsafe static std.kc._Node** ijl(std.kc._Node* _Pnode) =>
        (std.kc._Node**)_Pnode + 1;

    internal unsafe static std.kc._Node** ijm(std.kc._Node* _Pnode) =>
        (std.kc._Node**)_Pnode + 2;

    /// <summary>
    /// Inequality on the stored addresses, like ids.
    /// </summary>
    internal unsafe static bool ijp(std.eb* _This, std.eb* _Right) =>
        (*((int*)_This) == *((int*)_Right)) == false;

    /// <summary>
    /// Stores only the node address into _This.
    /// </summary>
    internal unsafe static std.iw* ijq(std.iw* _This, std.iy._Node* _Pnode, std.hk* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ijr(std.ec* _This, std.ec* _Right) =>
        (*((int*)_This) == *((int*)_Right)) == false;

    internal unsafe static std.ed* ijs(std.ed* _This, std.ja._Node* _Pnode, std.hl* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    /// <summary>
    /// Equality test. The ed through eo pair methods all compare for equality; eb, ec and eq
    /// compare for inequality.
    /// </summary>
    internal unsafe static bool ijt(std.ed* _This, std.ed* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.ee* iju(std.ee* _This, std.jc._Node* _Pnode, std.hm* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ijv(std.ee* _This, std.ee* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.ef* ijw(std.ef* _This, std.je._Node* _Pnode, std.ho* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ijx(std.ef* _This, std.ef* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.eg* ijy(std.eg* _This, std.jg._Node* _Pnode, std.hq* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ijz(std.eg* _This, std.eg* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.eh* ika(std.eh* _This, std.ji._Node* _Pnode, std.hr* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikb(std.eh* _This, std.eh* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.ei* ikc(std.ei* _This, std.jk._Node* _Pnode, std.hs* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikd(std.ei* _This, std.ei* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.ej* ike(std.ej* _This, std.jm._Node* _Pnode, std.ht* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikf(std.ej* _This, std.ej* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.ek* ikg(std.ek* _This, std.jo._Node* _Pnode, std.hu* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikh(std.ek* _This, std.ek* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.el* iki(std.el* _This, std.jq._Node* _Pnode, std.hv* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikj(std.el* _This, std.el* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.em* ikk(std.em* _This, std.js._Node* _Pnode, std.hw* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikl(std.em* _This, std.em* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.en* ikm(std.en* _This, std.ju._Node* _Pnode, std.hx* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikn(std.en* _This, std.en* _Right) =>
        *((int*)_This) == *((int*)_Right);

    internal unsafe static std.eo* iko(std.eo* _This, std.jw._Node* _Pnode, std.hy* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikp(std.eo* _This, std.eo* _Right) =>
        *((int*)_This) == *((int*)_Right);

    /// <summary>
    /// Stores the std.jz node address into the first int of _This.
    /// </summary>
    internal unsafe static std.jx* ikq(std.jx* _This, std.jz._Node* _Pnode, std.ia* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    internal unsafe static bool ikr(std.ep* _This, std.ep* _Right) =>
        *((int*)_This) == *((int*)_Right);

    /// <summary>
    /// Stores the std.kc node address into the first int of _This.
    /// </summary>
    internal unsafe static std.ka* iks(std.ka* _This, std.kc._Node* _Pnode, std.ib* _Plist)
    {
        *((int*)_This) = (int)_Pnode;
        return _This;
    }

    /// <summary>
    /// Inequality on the stored addresses.
    /// </summary>
    internal unsafe static bool ikt(std.eq* _This, std.eq* _Right) =>
        (*((int*)_This) == *((int*)_Right)) == false;

    /// <summary>
    /// Frees every node reachable from _Rootnode until a node with nonzero byte 33 is reached. It
    /// recurses down link word 2 and walks link word 0 in a loop, so recursion depth follows only
    /// the word-2 chains. Passing the self-linked node from iek does nothing.
    /// </summary>
    internal unsafe static void iku(std.gp* _This, std.iy._Node* _Rootnode)
    {
        std.iy._Node* _Nextnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 33) == 0)
        {
            do
            {
                // The word-2 subtree is freed first, while _Rootnode is still valid memory to read
                // from.
                iku(_This, (std.iy._Node*)*((int*)_Rootnode + 2));
                // The next node is read before delete, because the node's links are gone once it
                // is freed.
                _Nextnode = (std.iy._Node*)*((int*)_Nextnode);
                // The value stored at word 3 (byte offset 12), the same slot ikx returns, is
                // passed to irh with 0 before its node is freed.
                irh((std.kg*)((int*)_Rootnode + 3), 0);
                delete(_Rootnode);
                _Rootnode = _Nextnode;
            } while (*((sbyte*)_Nextnode + 33) == 0);
        }
    }

    /// <summary>
    /// Address 12 bytes into the node, where iku and ing hand the stored value to irh.
    /// </summary>
    internal unsafe static std.kg* ikx(std.iy._Node* _Pnode) =>
        (std.kg*)((int*)_Pnode + 3);

    /// <summary>
    /// Same walk as iku for std.jz nodes, stopping on byte 21. Nodes are deleted without any irh
    /// call on their contents.
    /// </summary>
    internal unsafe static void ilw(std.hd* _This, std.jz._Node* _Rootnode)
    {
        std.jz._Node* _Nextnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 21) == 0)
        {
            do
            {
                ilw(_This, (std.jz._Node*)*((int*)_Rootnode + 2));
                _Nextnode = (std.jz._Node*)*((int*)_Nextnode);
                delete(_Rootnode);
                _Rootnode = _Nextnode;
            } while (*((sbyte*)_Nextnode + 21) == 0);
        }
    }

    /// <summary>
    /// Same walk as ilw for std.kc nodes, stopping on byte 21.
    /// </summary>
    internal unsafe static void ilz(std.he* _This, std.kc._Node* _Rootnode)
    {
        std.kc._Node* _Nextnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 21) == 0)
        {
            do
            {
                ilz(_This, (std.kc._Node*)*((int*)_Rootnode + 2));
                _Nextnode = (std.kc._Node*)*((int*)_Nextnode);
                delete(_Rootnode);
                _Rootnode = _Nextnode;
            } while (*((sbyte*)_Nextnode + 21) == 0);
        }
    }

    /// <summary>
    /// Forwards the range to ipe together with the object at word 3 of _This (byte offset 12). img,
    /// imh, imi, imk, imn and ims pass the same offset-12 object to their own helpers.
    /// </summary>
    internal unsafe static Native.IfcRootEntity** imf(std.gf* _This, std.dh _First, std.dh _Last, Native.IfcRootEntity** _Ptr) => 
        ipe(_First, _Last, _Ptr, (std.ew*)((int*)_This + 3));

    internal unsafe static Native.IfcRootEntity** img(std.gf* _This, Native.IfcRootEntity** _First, Native.IfcRootEntity** _Last, Native.IfcRootEntity** _Ptr) =>
        ipf(_First, _Last, _Ptr, (std.ew*)((int*)_This + 3));

    internal unsafe static sbyte** imh(std.fm* _This, std.dl _First, std.dl _Last, sbyte** _Ptr) =>
        ipg(_First, _Last, _Ptr, (std.fc*)((int*)_This + 3));

    internal unsafe static Native.Point* imi(std.fj* _This, std.dn _First, std.dn _Last, Native.Point* _Ptr) =>
        iph(_First, _Last, _Ptr, (std.fe*)((int*)_This + 3));

    /// <summary>
    /// Delegates the construction of *_Pdest from *_Src to ion.
    /// </summary>
    internal unsafe static void imj(std.fe* _Alval, Native.Point* _Pdest, Native.Point* _Src) =>
        ion(_Alval, _Pdest, _Src);

    internal unsafe static Native.Point* imk(std.fj* _This, Native.Point* _First, Native.Point* _Last, Native.Point* _Ptr) =>
        ipi(_First, _Last, _Ptr, (std.fe*)((int*)_This + 3));

    /// <summary>
    /// Calls iml on each Point from _First up to _Last, 40 bytes apart. _Last must be reached in
    /// whole steps for the loop to end. For example, 3 points from 0x1000 visit 0x1000, 0x1028 and
    /// 0x1050, then stop at 0x1078. Equal bounds make no calls.
    /// </summary>
    internal unsafe static void imm(Native.Point* _First, Native.Point* _Last, std.fe* _Al)
    {
        for (Native.Point* _UFirst = _First; _UFirst != _Last; _UFirst = (Native.Point*)((int*)_UFirst + 10))
            iml(_Al, _UFirst);
    }

    internal unsafe static std.fj* imn(std.gi* _This, std.dq _First, std.dq _Last, std.fj* _Ptr) =>
        ipk(_First, _Last, _Ptr, (std.fg*)((int*)_This + 3));

    /// <summary>
    /// Calls irf(element, 0) on each std.fj in 16-byte steps, over the same stride ify uses.
    /// </summary>
    internal unsafe static void imo(std.fj* _First, std.fj* _Last, std.fg* _Al)
    {
        for (std.fj* _UFirst = _First; _UFirst != _Last; _UFirst = (std.fj*)((int*)_UFirst + 4))
            irf(_UFirst, 0);
    }

    /// <summary>
    /// Calls imp on each SimplifiedSpaceBoundary in 200-byte steps, matching idu and ifz.
    /// </summary>
    internal unsafe static void imq(Native.SimplifiedSpaceBoundary* _First, Native.SimplifiedSpaceBoundary* _Last, std.fi* _Al)
    {
        for (Native.SimplifiedSpaceBoundary* _UFirst = _First; _UFirst != _Last; _UFirst = (Native.SimplifiedSpaceBoundary*)((int*)_UFirst + 50))
            imp(_Al, _UFirst);
    }

    /// <summary>
    /// Delegates to ioo, which copies through lej.
    /// </summary>
    internal unsafe static void imr(std.fo* _Alval, std.cc* _Pdest, std.cc* _Src) =>
        ioo(_Alval, _Pdest, _Src);

    internal unsafe static std.cc* ims(std.gk* _This, std.cc* _First, std.cc* _Last, std.cc* _Ptr) =>
        ipl(_First, _Last, _Ptr, (std.fo*)((int*)_This + 3));

    /// <summary>
    /// Passes a default std._Nonscalar_ptr_iterator_tag to pick the four-argument overload of imt.
    /// </summary>
    internal unsafe static std.cc* imt(std.cc* _First, std.cc* _Last, std.cc* _Dest) =>
        imt(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));

    /// <summary>
    /// Calls irg(element, 0) on each std.cc in 28-byte steps (7 ints).
    /// </summary>
    internal unsafe static void imu(std.cc* _First, std.cc* _Last, std.fo* _Al)
    {
        for (std.cc* _UFirst = _First; _UFirst != _Last; _UFirst = (std.cc*)((int*)_UFirst + 7))
            irg(_UFirst, 0);
    }

    /// <summary>
    /// Swaps the two bytes through a temporary. When both pointers are equal, the byte is
    /// unchanged.
    /// </summary>
    internal unsafe static void imw(sbyte* _Left, sbyte* _Right)
    {
        sbyte _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static std.kg* inf(std.kg* _Val) =>
        _Val;

    /// <summary>
    /// Passes *_Pdest to irh with 0, the same call iku makes on each node's stored value.
    /// </summary>
    internal unsafe static void ing(std.ie* _Alval, std.kg* _Pdest) =>
        irh(_Pdest, 0);

    /// <summary>
    /// Copies the pointer *_Val into *_Ptr. A null _Ptr skips the write but still counts as
    /// success.
    /// </summary>
    internal unsafe static void iom(std.ew* _This, Native.IfcRootEntity** _Ptr, Native.IfcRootEntity** _Val)
    {
        Native.IfcRootEntity** _Saved = _Ptr;
        bool _Success = false;
        // _Success is set only after the write, so delete(_Saved, _Ptr) in finally runs only when
        // the try block exits by an exception. A normal return frees nothing.
        try
        {
            if (_Ptr != null)
                *_Ptr = *_Val;
            _Success = true;
        }
        finally
        {
            if (_Success == false)
                delete(_Saved, _Ptr);
        }
    }

    /// <summary>
    /// Same guarded pattern as iom, with kci building *_Ptr from *_Val.
    /// </summary>
    internal unsafe static void ion(std.fe* _This, Native.Point* _Ptr, Native.Point* _Val)
    {
        Native.Point* _Saved = _Ptr;
        bool _Success = false;
        try
        {
            if (_Ptr != null)
                kci(_Ptr, _Val);
            _Success = true;
        }
        finally
        {
            if (_Success == false)
                delete(_Saved, _Ptr);
        }
    }

    /// <summary>
    /// Same guarded pattern as iom, with lej building *_Ptr from *_Val.
    /// </summary>
    internal unsafe static void ioo(std.fo* _This, std.cc* _Ptr, std.cc* _Val)
    {
        std.cc* _Saved = _Ptr;
        bool _Success = false;
        try
        {
            if (_Ptr != null)
                lej(_Ptr, _Val);
            _Success = true;
        }
        finally
        {
            if (_Success == false)
                delete(_Saved, _Ptr);
        }
    }

    /// <summary>
    /// Makes a new node with ini(1, 0) whose three links all point at the node stored in word 1 of
    /// _This. Both flag bytes are set to 0, so iku treats it as an ordinary node to free. The value
    /// slot at offset 12 is left for the caller to fill.
    /// </summary>
    internal unsafe static std.iy._Node* iop(std.hk* _This)
    {
        std.iy._Node* _Pnode = ini(1, 0);
        *((int*)_Pnode) = *((int*)_This + 1);
        *((int*)_Pnode + 1) = *((int*)_This + 1);
        *((int*)_Pnode + 2) = *((int*)_This + 1);
        *((sbyte*)_Pnode + 32) = 0;
        *((sbyte*)_Pnode + 33) = 0;
        return _Pnode;
    }

    /// <summary>
    /// Same as iop for std.ja nodes allocated with inj, with flags cleared at offsets 16 and 17.
    /// </summary>
    internal unsafe static std.ja._Node* ioq(std.hl* _This)
    {
        std.ja._Node* _Pnode = inj(1, 0);
        *((int*)_Pnode) = *((int*)_This + 1);
        *((int*)_Pnode + 1) = *((int*)_This + 1);
        *((int*)_Pnode + 2) = *((int*)_This + 1);
        *((sbyte*)_Pnode + 16) = 0;
        *((sbyte*)_Pnode + 17) = 0;
        return _Pnode;
    }
}
