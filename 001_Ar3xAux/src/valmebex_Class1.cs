using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

partial class Module1
{
    /// <summary>
    /// Every node-freeing helper here (afqq, aftc, afxc, agbg, agfj, aghl) passes its node pointer
    /// to this function. Only the pointer is passed, with no size or count. SetLastError makes the
    /// runtime record the native error code after each call. SuppressUnmanagedCodeSecurity drops
    /// the per-call security stack walk.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Returns the address of the value slot for the node that p currently holds. It treats p as an
    /// ade and delegates to afqj, which reads the 8-byte node pointer at offset 0 and passes it to
    /// afqo. The cast is valid only while adg and ade both keep that node pointer as their first
    /// field.
    /// </summary>
    internal static unsafe dsAr21.ArModeDeclarationGroupPrototype** afpz(std.adg* p)
    {
        dsAr21.ArModeDeclarationGroupPrototype** ret_val_afpz;

        dsAr21.ArModeDeclarationGroupPrototype** ret_val_afqj;
        ret_val_afqj = afqj((std.ade*)(p));
        ret_val_afpz = ret_val_afqj;
        return ret_val_afpz;
    }

    /// <summary>
    /// Inequality test built on afqk: it returns the negation of afqk's equality result. Two
    /// positions holding the same node pointer compare equal, so this returns false for them. The
    /// owner recorded by zib plays no part in the comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afqb(std.ade* p, std.ade* _Right)
    {
        bool ret_val_afqb;

        int ret_val_afqb_temp;
        {
            bool __dscc_op_result_15;

            bool __dscc_op_result_14;
            bool ret_val_afqk;
            ret_val_afqk = afqk(p, _Right);
            __dscc_op_result_14 = !(ret_val_afqk);
            __dscc_op_result_15 = __dscc_op_result_14;
            // The negated result makes a round trip through int 1/0 and back to bool. The value
            // returned is exactly !afqk(p, _Right).
            ret_val_afqb_temp = __dscc_op_result_15 ? (1) : (0);
        }

        ret_val_afqb = ret_val_afqb_temp != 0;
        return ret_val_afqb;
    }

    /// <summary>
    /// Has no work of its own. Everything for p is done by afqm.
    /// </summary>
    internal static unsafe void afqd(std.adf* p)
    {
        afqm(p);
    }

    /// <summary>
    /// Reinterprets a node pointer as a pointer to the node's first 8-byte field, without reading
    /// anything. afqs and afqa read through this address to find the node to step to, so the
    /// forward link must stay the node's first field. A null _Pnode comes back null, and reading
    /// through it would fault.
    /// </summary>
    internal static unsafe std.adl._Node** afqg(std.adl._Node* _Pnode)
    {
        std.adl._Node** ret_val_afqg;
        ret_val_afqg = (std.adl._Node**)(_Pnode);
        return ret_val_afqg;
    }

    /// <summary>
    /// Identity on p. The caller receives the same address it passed.
    /// </summary>
    internal static unsafe std.adh* afqh(std.adh* p)
    {
        return p;
    }

    /// <summary>
    /// Two-argument form of afqh. It ignores s and returns p unchanged, so an adh made from another
    /// adh is just the same pointer.
    /// </summary>
    [SpecialName]
    internal static unsafe std.adh* afqh(std.adh* p, std.adh* s)
    {
        return p;
    }

    /// <summary>
    /// Sets p to refer to _Pnode and records _Plist as its owner. Both steps happen in afqt,
    /// reached through afqi. It returns p so the call can be used as an expression.
    /// </summary>
    internal static unsafe std.adg* afpy(std.adg* p, std.adl._Node* _Pnode, std.adk* _Plist)
    {
        afqi((std.ade*)(p), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Steps p forward by one node in place and returns p. The step happens in afqs. A p whose node
    /// field is zero would make afqs read through a null pointer.
    /// </summary>
    internal static unsafe std.adg* afqa(std.adg* p)
    {
        std.adg* ret_val_afqa;
        afqs((std.ade*)(p));
        ret_val_afqa = p;
        return ret_val_afqa;
    }

    /// <summary>
    /// One-argument afqi leaves p referring to no node. It does this by having afqt write 0 into
    /// the 8-byte node field.
    /// </summary>
    internal static unsafe std.ade* afqi(std.ade* p)
    {
        afqt(((std.adn*)(p)));
        return p;
    }

    /// <summary>
    /// Reads the raw 8-byte node field at offset 0 of p as a long. It then lets afqo turn that
    /// value into the value-slot address; this method does no offset arithmetic itself.
    /// </summary>
    internal static unsafe dsAr21.ArModeDeclarationGroupPrototype** afqj(std.ade* p)
    {
        dsAr21.ArModeDeclarationGroupPrototype** ret_val_afqj;

        dsAr21.ArModeDeclarationGroupPrototype** ret_val_afqo;
        ret_val_afqo = afqo(*((long*)((void*)(((byte*)(p)) + 0L))));
        ret_val_afqj = ret_val_afqo;
        return ret_val_afqj;
    }

    /// <summary>
    /// Equality of two positions, decided only by the first 8 bytes of each. Any later fields, such
    /// as the link that zib sets up, are ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afqk(std.ade* p, std.ade* _Right)
    {
        bool ret_val_afqk;

        int ret_val_afqk_temp;
        {
            bool __dscc_op_result_37;

            bool __dscc_op_result_36;
            bool __dscc_op_result_35;
            bool __dscc_op_result_34;
            // Example: if both objects hold the same node pointer in their first 8 bytes, this is
            // true and afqk returns true. If the node pointers differ, it returns false even when
            // both share the same owner.
            __dscc_op_result_34 = *((long*)((void*)(((byte*)(p)) + 0L))) == *((long*)((void*)(((byte*)(_Right)) + 0L)));
            __dscc_op_result_35 = __dscc_op_result_34;
            __dscc_op_result_36 = __dscc_op_result_35;
            __dscc_op_result_37 = __dscc_op_result_36;
            ret_val_afqk_temp = __dscc_op_result_37 ? (1) : (0);
        }

        ret_val_afqk = ret_val_afqk_temp != 0;
        return ret_val_afqk;
    }

    /// <summary>
    /// Frees one node by handing _Ptr to delete. The allocator p and the count argument are not
    /// used. A node is therefore released the same way whatever count it was obtained with.
    /// </summary>
    internal static unsafe void afqq(std.adm* p, std.adl._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Gets storage for _Count nodes from afqy, always passing 0 as the second argument. The
    /// allocator object p is not consulted, so every adm instance gives the same result for the
    /// same count.
    /// </summary>
    internal static unsafe std.adl._Node* afqr(std.adm* p, ulong _Count)
    {
        std.adl._Node* ret_val_afqr;

        std.adl._Node* ret_val_afqy;
        ret_val_afqy = afqy(_Count, 0L);
        ret_val_afqr = ret_val_afqy;
        return ret_val_afqr;
    }

    /// <summary>
    /// Three-argument afqi points p at _Pnode and ties it to _Plist. The work is passed straight to
    /// the matching afqt overload, and p is returned.
    /// </summary>
    internal static unsafe std.ade* afqi(std.ade* p, std.adl._Node* _Pnode, std.adk* _Plist)
    {
        afqt(((std.adn*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Advances in place. It reads the node pointer from offset 0 of p, uses afqg to view that
    /// node's first field, and stores the value found there back into p. Example: if p holds node A
    /// and A's first field holds B, p holds B afterwards.
    /// </summary>
    internal static unsafe std.ade* afqs(std.ade* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)afqg((std.adl._Node*)*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.ade* ret_val_afqs;
        ret_val_afqs = p;
        return ret_val_afqs;
    }

    /// <summary>
    /// Writes 0 into the 8-byte node field. Afterwards afqu reads back null and afqk treats p as
    /// equal to any other zeroed position.
    /// </summary>
    internal static unsafe std.adn* afqt(std.adn* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = 0L;
        return p;
    }

    /// <summary>
    /// Reads the node pointer back out of offset 0 as a typed _Node pointer. This is the same value
    /// that afqt stored and that afqs overwrites on each step.
    /// </summary>
    internal static unsafe std.adl._Node* afqu(std.adn* p)
    {
        std.adl._Node* ret_val_afqu;
        std.adl._Node** __dscc_return_137;
        __dscc_return_137 = (std.adl._Node**)(((byte*)(p)) + 0L);
        ret_val_afqu = *__dscc_return_137;
        return ret_val_afqu;
    }

    /// <summary>
    /// Stores _Pnode first and only then calls zib, which receives p viewed as an iterator base
    /// together with _Plist. The node field and the owner link are set in that order. p is returned
    /// for chaining.
    /// </summary>
    internal static unsafe std.adn* afqt(std.adn* p, std.adl._Node* _Pnode, std.adk* _Plist)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = (long)_Pnode;
        zib((std._Iterator_base0*)(p), (void*)(_Plist));
        return p;
    }

    /// <summary>
    /// Passes the container p, the result slot s, a by-value copy of the position _Where, and _Val
    /// to afrb. _Val goes first through afra, which returns it unchanged. s is returned, so the
    /// caller reads whatever position afrb wrote there.
    /// </summary>
    internal static unsafe std.adg* afqv(std.adf* p, std.adg* s, std.ade _Where, dsAr21.ArModeDeclarationGroupPrototype** _Val)
    {
        afrb(p, s, _Where, afra(_Val));
        std.adg* ret_val_afqv;
        ret_val_afqv = s;
        return ret_val_afqv;
    }

    /// <summary>
    /// Forwards to afqz, which forwards to afrc. afrc has an empty body, so this call leaves the
    /// node and its contents untouched.
    /// </summary>
    internal static unsafe void afqw(std.adm* _Alval, std.adl._Node* _Pdest)
    {
        afqz(_Alval, _Pdest);
    }

    /// <summary>
    /// Converts between allocator views by returning p unchanged. s is not read, so no state is
    /// copied from it.
    /// </summary>
    internal static unsafe std.adm* afqx(std.adm* p, std.adh* s)
    {
        return p;
    }

    /// <summary>
    /// Passes only the node pointer on to afrc. The allocator p is not read.
    /// </summary>
    internal static unsafe void afqz(std.adm* p, std.adl._Node* _Ptr)
    {
        afrc(_Ptr);
    }

    /// <summary>
    /// Returns _Arg unchanged. Callers such as afqv and afrk route the value pointer through here
    /// before forwarding it.
    /// </summary>
    internal static unsafe dsAr21.ArModeDeclarationGroupPrototype** afra(dsAr21.ArModeDeclarationGroupPrototype** _Arg)
    {
        dsAr21.ArModeDeclarationGroupPrototype** ret_val_afra;
        ret_val_afra = _Arg;
        return ret_val_afra;
    }

    /// <summary>
    /// Empty body, so nothing happens to the node or its value when this is reached through afqw
    /// and afqz.
    /// </summary>
    internal static unsafe void afrc(std.adl._Node* _Ptr)
    {
    }

    /// <summary>
    /// Moves p to another node. It passes the current node pointer to afqn, treats afqn's result as
    /// the address of an 8-byte field, and stores the value read there back into p. Unlike afqs,
    /// the choice of which field to follow is left to afqn.
    /// </summary>
    internal static unsafe std.ade* afrd(std.ade* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)afqn(*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.ade* ret_val_afrd;
        ret_val_afrd = p;
        return ret_val_afrd;
    }

    /// <summary>
    /// Always returns 2305843009213693951 (2^61 − 1). Taking the larger of that constant and 0
    /// cannot change it, because no ulong is below zero. p is never read.
    /// </summary>
    internal static unsafe ulong afrh(std.adh* p)
    {
        ulong ret_val_afrh;

        ulong __dscc_trinary_op_result_153;
        ulong __dscc_op_result_152;
        __dscc_op_result_152 = 2305843009213693951ul;
        {
            ulong __dscc_op_result_151;

            ulong __dscc_op_result_150;
            ulong __dscc_ntc_0 = __dscc_op_result_152;
            ulong __dscc_ntc_1 = 0ul;
            // Traced: ntc_0 = 2305843009213693951 and ntc_1 = 0. The test 2305843009213693951 < 0
            // is false, so ntc_0 is kept and becomes the result.
            __dscc_op_result_150 = (__dscc_ntc_0 < __dscc_ntc_1) ? __dscc_ntc_1 : __dscc_ntc_0;
            __dscc_op_result_151 = __dscc_op_result_150;
            __dscc_trinary_op_result_153 = __dscc_op_result_151;
        }

        ret_val_afrh = __dscc_trinary_op_result_153;
        return ret_val_afrh;
    }

    /// <summary>
    /// Returns _Val unchanged. No slot is read or written.
    /// </summary>
    internal static unsafe dsAr21.ArModeDeclarationGroupPrototype** afrj(dsAr21.ArModeDeclarationGroupPrototype** _Val)
    {
        dsAr21.ArModeDeclarationGroupPrototype** ret_val_afrj;
        ret_val_afrj = _Val;
        return ret_val_afrj;
    }

    /// <summary>
    /// Forwards _Alval, the destination _Pdest and the source _Src to afrl. _Src first passes
    /// through afra, which does not alter it.
    /// </summary>
    internal static unsafe void afrk(std.adh* _Alval, dsAr21.ArModeDeclarationGroupPrototype** _Pdest, dsAr21.ArModeDeclarationGroupPrototype** _Src)
    {
        afrl(_Alval, _Pdest, afra(_Src));
    }

    /// <summary>
    /// Always returns false. Neither the prototype nor rInternalBehavior is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afru(dsAr21.ArCalPrmElementPrototype* p, ATL.bs* rInternalBehavior)
    {
        bool ret_val_afru;
        ret_val_afru = false;
        return ret_val_afru;
    }

    /// <summary>
    /// Makes s refer to the node reached through the first field of the node stored at offset 0 of
    /// p. It records p, viewed as adv, as the owner and returns s. Example: if p stores node H and
    /// H's first field holds N, s ends up holding N.
    /// </summary>
    internal static unsafe std.adr* afsj(std.adq* p, std.adr* s)
    {
        afsm(s, *(afst((std.adw._Node*)*((long*)((void*)(((byte*)(p)) + 0L))))), (std.adv*)(p));
        std.adr* ret_val_afsj;
        ret_val_afsj = s;
        return ret_val_afsj;
    }

    /// <summary>
    /// Makes s refer to the node stored at offset 0 of p itself, not the node after it as in afsj.
    /// p is recorded as the owner.
    /// </summary>
    internal static unsafe std.adr* afsk(std.adq* p, std.adr* s)
    {
        afsm(s, (std.adw._Node*)*((long*)((void*)(((byte*)(p)) + 0L))), (std.adv*)(p));
        std.adr* ret_val_afsk;
        ret_val_afsk = s;
        return ret_val_afsk;
    }

    /// <summary>
    /// One-argument afsm leaves p referring to no node. It reaches aftf through afsv, and aftf
    /// writes 0 into the node field.
    /// </summary>
    internal static unsafe std.adr* afsm(std.adr* p)
    {
        afsv(((std.adp*)(p)));
        return p;
    }

    /// <summary>
    /// Returns the value-slot address for p's current node. It views p as adp and goes through
    /// afsw, which hands the raw node pointer to afta.
    /// </summary>
    internal static unsafe dsAr21.DdCArAutosarBase4DS** afsn(std.adr* p)
    {
        dsAr21.DdCArAutosarBase4DS** ret_val_afsn;

        dsAr21.DdCArAutosarBase4DS** ret_val_afsw;
        ret_val_afsw = afsw((std.adp*)(p));
        ret_val_afsn = ret_val_afsw;
        return ret_val_afsn;
    }

    /// <summary>
    /// Inequality for adp positions: the negation of afsx, which compares only the first 8 bytes of
    /// each.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afsp(std.adp* p, std.adp* _Right)
    {
        bool ret_val_afsp;

        int ret_val_afsp_temp;
        {
            bool __dscc_op_result_168;

            bool __dscc_op_result_167;
            bool ret_val_afsx;
            ret_val_afsx = afsx(p, _Right);
            __dscc_op_result_167 = !(ret_val_afsx);
            __dscc_op_result_168 = __dscc_op_result_167;
            ret_val_afsp_temp = __dscc_op_result_168 ? (1) : (0);
        }

        ret_val_afsp = ret_val_afsp_temp != 0;
        return ret_val_afsp;
    }

    /// <summary>
    /// Has no work of its own. p goes straight to afsy.
    /// </summary>
    internal static unsafe void afsq(std.adq* p)
    {
        afsy(p);
    }

    /// <summary>
    /// Views a node as a pointer to its first 8-byte field without reading it. afsj and afte step
    /// forward through this field.
    /// </summary>
    internal static unsafe std.adw._Node** afst(std.adw._Node* _Pnode)
    {
        std.adw._Node** ret_val_afst;
        ret_val_afst = (std.adw._Node**)(_Pnode);
        return ret_val_afst;
    }

    /// <summary>
    /// Identity on p.
    /// </summary>
    internal static unsafe std.ads* afsu(std.ads* p)
    {
        return p;
    }

    /// <summary>
    /// Two-argument afsu ignores s and returns p, so an ads made from another ads is the same
    /// pointer.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ads* afsu(std.ads* p, std.ads* s)
    {
        return p;
    }

    /// <summary>
    /// Points p at _Pnode with owner _Plist. It passes through afsv to aftf, which stores the node
    /// before calling zib.
    /// </summary>
    internal static unsafe std.adr* afsm(std.adr* p, std.adw._Node* _Pnode, std.adv* _Plist)
    {
        afsv(((std.adp*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Steps p forward one node in place through afte and returns p.
    /// </summary>
    internal static unsafe std.adr* afso(std.adr* p)
    {
        afte(((std.adp*)(p)));
        std.adr* ret_val_afso;
        ret_val_afso = p;
        return ret_val_afso;
    }

    /// <summary>
    /// Zeroes the node field through aftf, so afts on p afterwards yields null.
    /// </summary>
    internal static unsafe std.adp* afsv(std.adp* p)
    {
        aftf(((std.ady*)(p)));
        return p;
    }

    /// <summary>
    /// Reads the 8-byte node field at offset 0 as a long and lets afta derive the value-slot
    /// address from it.
    /// </summary>
    internal static unsafe dsAr21.DdCArAutosarBase4DS** afsw(std.adp* p)
    {
        dsAr21.DdCArAutosarBase4DS** ret_val_afsw;

        dsAr21.DdCArAutosarBase4DS** ret_val_afta;
        ret_val_afta = afta(*((long*)((void*)(((byte*)(p)) + 0L))));
        ret_val_afsw = ret_val_afta;
        return ret_val_afsw;
    }

    /// <summary>
    /// Compares only the first 8 bytes of p and _Right, as afqk does for the first group. Positions
    /// sharing a node are equal whatever their owner.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afsx(std.adp* p, std.adp* _Right)
    {
        bool ret_val_afsx;

        int ret_val_afsx_temp;
        {
            bool __dscc_op_result_184;

            bool __dscc_op_result_183;
            bool __dscc_op_result_182;
            bool __dscc_op_result_181;
            __dscc_op_result_181 = *((long*)((void*)(((byte*)(p)) + 0L))) == *((long*)((void*)(((byte*)(_Right)) + 0L)));
            __dscc_op_result_182 = __dscc_op_result_181;
            __dscc_op_result_183 = __dscc_op_result_182;
            __dscc_op_result_184 = __dscc_op_result_183;
            ret_val_afsx_temp = __dscc_op_result_184 ? (1) : (0);
        }

        ret_val_afsx = ret_val_afsx_temp != 0;
        return ret_val_afsx;
    }

    /// <summary>
    /// Frees the node through delete. The allocator p and the count are not used.
    /// </summary>
    internal static unsafe void aftc(std.adx* p, std.adw._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Asks aftj for storage for _Count nodes, always with 0 as the second argument. The allocator
    /// p is not read.
    /// </summary>
    internal static unsafe std.adw._Node* aftd(std.adx* p, ulong _Count)
    {
        std.adw._Node* ret_val_aftd;

        std.adw._Node* ret_val_aftj;
        ret_val_aftj = aftj(_Count, 0L);
        ret_val_aftd = ret_val_aftj;
        return ret_val_aftd;
    }

    /// <summary>
    /// Three-argument afsv forwards the node and owner to aftf.
    /// </summary>
    internal static unsafe std.adp* afsv(std.adp* p, std.adw._Node* _Pnode, std.adv* _Plist)
    {
        aftf(((std.ady*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Replaces the node pointer at offset 0 with the value held in the current node's first field.
    /// Example: from node A whose first field holds B, p moves to B. A zero node field would make
    /// this read through null.
    /// </summary>
    internal static unsafe std.adp* afte(std.adp* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)afst((std.adw._Node*)*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.adp* ret_val_afte;
        ret_val_afte = p;
        return ret_val_afte;
    }

    /// <summary>
    /// Writes 0 into the node field and returns p.
    /// </summary>
    internal static unsafe std.ady* aftf(std.ady* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = 0L;
        return p;
    }

    /// <summary>
    /// Stores _Pnode at offset 0, then passes p as an iterator base, together with _Plist, to zib.
    /// The node must be in place before the owner link is made.
    /// </summary>
    internal static unsafe std.ady* aftf(std.ady* p, std.adw._Node* _Pnode, std.adv* _Plist)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = (long)_Pnode;
        zib((std._Iterator_base0*)(p), (void*)(_Plist));
        return p;
    }

    /// <summary>
    /// Hands the container, the result slot s, a by-value copy of _Where and _Val to aftm. _Val is
    /// first passed unchanged through aftl. Returns s.
    /// </summary>
    internal static unsafe std.adr* aftg(std.adq* p, std.adr* s, std.adp _Where, dsAr21.ArCalPrmElementPrototype** _Val)
    {
        aftm(p, s, _Where, aftl(_Val));
        std.adr* ret_val_aftg;
        ret_val_aftg = s;
        return ret_val_aftg;
    }

    /// <summary>
    /// Reaches aftn through aftk. aftn has an empty body, so the node is left as it was.
    /// </summary>
    internal static unsafe void afth(std.adx* _Alval, std.adw._Node* _Pdest)
    {
        aftk(_Alval, _Pdest);
    }

    /// <summary>
    /// Returns p unchanged and ignores s.
    /// </summary>
    internal static unsafe std.adx* afti(std.adx* p, std.ads* s)
    {
        return p;
    }

    /// <summary>
    /// Passes only the node pointer on to aftn.
    /// </summary>
    internal static unsafe void aftk(std.adx* p, std.adw._Node* _Ptr)
    {
        aftn(_Ptr);
    }

    /// <summary>
    /// Returns _Arg unchanged. aftg and aftx route their value pointers through here.
    /// </summary>
    internal static unsafe dsAr21.ArCalPrmElementPrototype** aftl(dsAr21.ArCalPrmElementPrototype** _Arg)
    {
        dsAr21.ArCalPrmElementPrototype** ret_val_aftl;
        ret_val_aftl = _Arg;
        return ret_val_aftl;
    }

    /// <summary>
    /// Empty body. Calls ending here leave the node and its value untouched.
    /// </summary>
    internal static unsafe void aftn(std.adw._Node* _Ptr)
    {
    }

    /// <summary>
    /// Moves p to the node found at the address afsz returns for the current node. The 8 bytes
    /// there become the new node pointer.
    /// </summary>
    internal static unsafe std.adp* aftp(std.adp* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)afsz(*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.adp* ret_val_aftp;
        ret_val_aftp = p;
        return ret_val_aftp;
    }

    /// <summary>
    /// Returns the node pointer stored at offset 0, typed as an adw node.
    /// </summary>
    internal static unsafe std.adw._Node* afts(std.ady* p)
    {
        std.adw._Node* ret_val_afts;
        std.adw._Node** __dscc_return_237;
        __dscc_return_237 = (std.adw._Node**)(((byte*)(p)) + 0L);
        ret_val_afts = *__dscc_return_237;
        return ret_val_afts;
    }

    /// <summary>
    /// Always returns 2305843009213693951. As in afrh, taking the larger of that constant and zero
    /// keeps the constant, and p is never read.
    /// </summary>
    internal static unsafe ulong aftu(std.ads* p)
    {
        ulong ret_val_aftu;

        ulong __dscc_trinary_op_result_253;
        ulong __dscc_op_result_252;
        __dscc_op_result_252 = 2305843009213693951ul;
        {
            ulong __dscc_op_result_251;

            ulong __dscc_op_result_250;
            ulong __dscc_ntc_0 = __dscc_op_result_252;
            ulong __dscc_ntc_1 = 0ul;
            __dscc_op_result_250 = (__dscc_ntc_0 < __dscc_ntc_1) ? __dscc_ntc_1 : __dscc_ntc_0;
            __dscc_op_result_251 = __dscc_op_result_250;
            __dscc_trinary_op_result_253 = __dscc_op_result_251;
        }

        ret_val_aftu = __dscc_trinary_op_result_253;
        return ret_val_aftu;
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal static unsafe dsAr21.DdCArAutosarBase4DS** aftw(dsAr21.DdCArAutosarBase4DS** _Val)
    {
        dsAr21.DdCArAutosarBase4DS** ret_val_aftw;
        ret_val_aftw = _Val;
        return ret_val_aftw;
    }

    /// <summary>
    /// Forwards the allocator, destination and source to afty. The source passes unchanged through
    /// aftl first.
    /// </summary>
    internal static unsafe void aftx(std.ads* _Alval, dsAr21.DdCArAutosarBase4DS** _Pdest, dsAr21.ArCalPrmElementPrototype** _Src)
    {
        afty(_Alval, _Pdest, aftl(_Src));
    }

    /// <summary>
    /// Views the reference object as an ArTagAndValue and returns whatever ahvw reports for
    /// theBuilder. This only works while ArDataElementPrototypeRef starts with the ArTagAndValue
    /// layout.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afuu(dsAr21.ArDataElementPrototypeRef* p, DdCDomDocumentBuilder* theBuilder)
    {
        bool ret_val_afuu;
        ret_val_afuu = ahvw(((dsAr21.ArTagAndValue*)(p)), theBuilder);
        return ret_val_afuu;
    }

    /// <summary>
    /// Returns ahvz's result for p viewed as an ArTagAndValue. This method adds no checks of its
    /// own.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afuv(dsAr21.ArDataElementPrototypeRef* p)
    {
        bool ret_val_afuv;
        ret_val_afuv = ahvz(((dsAr21.ArTagAndValue*)(p)));
        return ret_val_afuv;
    }

    /// <summary>
    /// Passes tagName and p, viewed as an ArTag, to ahvi. The cast assumes the reference object
    /// starts with ArTag.
    /// </summary>
    internal static unsafe void afuw(dsAr21.ArDataElementPrototypeRef* p, ATL.bs* tagName)
    {
        ahvi(((dsAr21.ArTag*)(p)), tagName);
    }

    /// <summary>
    /// Makes s refer to the node reached through the first field of the node stored at offset 0 of
    /// p. p, viewed as aef, is recorded as the owner, and s is returned.
    /// </summary>
    internal static unsafe std.aeb* afwf(std.aea* p, std.aeb* s)
    {
        afwk(s, *(afws((std.aeg._Node*)*((long*)((void*)(((byte*)(p)) + 0L))))), (std.aef*)(p));
        std.aeb* ret_val_afwf;
        ret_val_afwf = s;
        return ret_val_afwf;
    }

    /// <summary>
    /// Makes s refer to the node stored at offset 0 of p itself, with p as owner.
    /// </summary>
    internal static unsafe std.aeb* afwg(std.aea* p, std.aeb* s)
    {
        afwk(s, (std.aeg._Node*)*((long*)((void*)(((byte*)(p)) + 0L))), (std.aef*)(p));
        std.aeb* ret_val_afwg;
        ret_val_afwg = s;
        return ret_val_afwg;
    }

    /// <summary>
    /// One-argument afwk leaves p with a zero node field by going through afwu to afxf.
    /// </summary>
    internal static unsafe std.aeb* afwk(std.aeb* p)
    {
        afwu(((std.adz*)(p)));
        return p;
    }

    /// <summary>
    /// Returns the ArOperationIRef value-slot address for p's node, by way of afwv and afxa.
    /// </summary>
    internal static unsafe dsAr21.ArOperationIRef** afwl(std.aeb* p)
    {
        dsAr21.ArOperationIRef** ret_val_afwl;

        dsAr21.ArOperationIRef** ret_val_afwv;
        ret_val_afwv = afwv((std.adz*)(p));
        ret_val_afwl = ret_val_afwv;
        return ret_val_afwl;
    }

    /// <summary>
    /// Inequality: the negation of afww's comparison of the first 8 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afwn(std.adz* p, std.adz* _Right)
    {
        bool ret_val_afwn;

        int ret_val_afwn_temp;
        {
            bool __dscc_op_result_268;

            bool __dscc_op_result_267;
            bool ret_val_afww;
            ret_val_afww = afww(p, _Right);
            __dscc_op_result_267 = !(ret_val_afww);
            __dscc_op_result_268 = __dscc_op_result_267;
            ret_val_afwn_temp = __dscc_op_result_268 ? (1) : (0);
        }

        ret_val_afwn = ret_val_afwn_temp != 0;
        return ret_val_afwn;
    }

    /// <summary>
    /// Has no work of its own. p goes straight to afwy.
    /// </summary>
    internal static unsafe void afwp(std.aea* p)
    {
        afwy(p);
    }

    /// <summary>
    /// Views a node as a pointer to its first field. afwf and afxe read the next node from there.
    /// </summary>
    internal static unsafe std.aeg._Node** afws(std.aeg._Node* _Pnode)
    {
        std.aeg._Node** ret_val_afws;
        ret_val_afws = (std.aeg._Node**)(_Pnode);
        return ret_val_afws;
    }

    /// <summary>
    /// Identity on p.
    /// </summary>
    internal static unsafe std.aec* afwt(std.aec* p)
    {
        return p;
    }

    /// <summary>
    /// Ignores s and returns p unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe std.aec* afwt(std.aec* p, std.aec* s)
    {
        return p;
    }

    /// <summary>
    /// Points p at _Pnode with owner _Plist, through afwu and then afxf.
    /// </summary>
    internal static unsafe std.aeb* afwk(std.aeb* p, std.aeg._Node* _Pnode, std.aef* _Plist)
    {
        afwu(((std.adz*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Advances p one node in place through afxe and returns p.
    /// </summary>
    internal static unsafe std.aeb* afwm(std.aeb* p)
    {
        afxe(((std.adz*)(p)));
        std.aeb* ret_val_afwm;
        ret_val_afwm = p;
        return ret_val_afwm;
    }

    /// <summary>
    /// Clears the node field through afxf.
    /// </summary>
    internal static unsafe std.adz* afwu(std.adz* p)
    {
        afxf(((std.aei*)(p)));
        return p;
    }

    /// <summary>
    /// Gives the raw node pointer at offset 0 to afxa, which yields the value-slot address.
    /// </summary>
    internal static unsafe dsAr21.ArOperationIRef** afwv(std.adz* p)
    {
        dsAr21.ArOperationIRef** ret_val_afwv;

        dsAr21.ArOperationIRef** ret_val_afxa;
        ret_val_afxa = afxa(*((long*)((void*)(((byte*)(p)) + 0L))));
        ret_val_afwv = ret_val_afxa;
        return ret_val_afwv;
    }

    /// <summary>
    /// Equality decided only by the 8-byte node field. The owner link set by zib is not compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afww(std.adz* p, std.adz* _Right)
    {
        bool ret_val_afww;

        int ret_val_afww_temp;
        {
            bool __dscc_op_result_282;

            bool __dscc_op_result_281;
            bool __dscc_op_result_280;
            bool __dscc_op_result_279;
            __dscc_op_result_279 = *((long*)((void*)(((byte*)(p)) + 0L))) == *((long*)((void*)(((byte*)(_Right)) + 0L)));
            __dscc_op_result_280 = __dscc_op_result_279;
            __dscc_op_result_281 = __dscc_op_result_280;
            __dscc_op_result_282 = __dscc_op_result_281;
            ret_val_afww_temp = __dscc_op_result_282 ? (1) : (0);
        }

        ret_val_afww = ret_val_afww_temp != 0;
        return ret_val_afww;
    }

    /// <summary>
    /// Releases the node through delete. p and the count are not used.
    /// </summary>
    internal static unsafe void afxc(std.aeh* p, std.aeg._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Gets storage for _Count nodes from afxk, always with 0 as the second argument.
    /// </summary>
    internal static unsafe std.aeg._Node* afxd(std.aeh* p, ulong _Count)
    {
        std.aeg._Node* ret_val_afxd;

        std.aeg._Node* ret_val_afxk;
        ret_val_afxk = afxk(_Count, 0L);
        ret_val_afxd = ret_val_afxk;
        return ret_val_afxd;
    }

    /// <summary>
    /// Three-argument afwu forwards node and owner to afxf.
    /// </summary>
    internal static unsafe std.adz* afwu(std.adz* p, std.aeg._Node* _Pnode, std.aef* _Plist)
    {
        afxf(((std.aei*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Follows the current node's first field and stores the node found there in p. It faults if p
    /// holds no node.
    /// </summary>
    internal static unsafe std.adz* afxe(std.adz* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)afws((std.aeg._Node*)*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.adz* ret_val_afxe;
        ret_val_afxe = p;
        return ret_val_afxe;
    }

    /// <summary>
    /// Sets the node field to 0, giving a position that refers to no node.
    /// </summary>
    internal static unsafe std.aei* afxf(std.aei* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = 0L;
        return p;
    }

    /// <summary>
    /// Reads the node pointer at offset 0 as an aeg node.
    /// </summary>
    internal static unsafe std.aeg._Node* afxg(std.aei* p)
    {
        std.aeg._Node* ret_val_afxg;
        std.aeg._Node** __dscc_return_327;
        __dscc_return_327 = (std.aeg._Node**)(((byte*)(p)) + 0L);
        ret_val_afxg = *__dscc_return_327;
        return ret_val_afxg;
    }

    /// <summary>
    /// Stores the node first, then links p to _Plist through zib, in the same order as the other
    /// groups.
    /// </summary>
    internal static unsafe std.aei* afxf(std.aei* p, std.aeg._Node* _Pnode, std.aef* _Plist)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = (long)_Pnode;
        zib((std._Iterator_base0*)(p), (void*)(_Plist));
        return p;
    }

    /// <summary>
    /// Calls afxn with the container, result slot s, a copy of _Where, and _Val passed unchanged
    /// through afxm. Returns s.
    /// </summary>
    internal static unsafe std.aeb* afxh(std.aea* p, std.aeb* s, std.adz _Where, dsAr21.ArOperationIRef** _Val)
    {
        afxn(p, s, _Where, afxm(_Val));
        std.aeb* ret_val_afxh;
        ret_val_afxh = s;
        return ret_val_afxh;
    }

    /// <summary>
    /// Ends in afxo, which has an empty body, so the node is not changed.
    /// </summary>
    internal static unsafe void afxi(std.aeh* _Alval, std.aeg._Node* _Pdest)
    {
        afxl(_Alval, _Pdest);
    }

    /// <summary>
    /// Returns p unchanged and does not read s.
    /// </summary>
    internal static unsafe std.aeh* afxj(std.aeh* p, std.aec* s)
    {
        return p;
    }

    /// <summary>
    /// Passes only the node pointer on to afxo.
    /// </summary>
    internal static unsafe void afxl(std.aeh* p, std.aeg._Node* _Ptr)
    {
        afxo(_Ptr);
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe dsAr21.ArOperationIRef** afxm(dsAr21.ArOperationIRef** _Arg)
    {
        dsAr21.ArOperationIRef** ret_val_afxm;
        ret_val_afxm = _Arg;
        return ret_val_afxm;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void afxo(std.aeg._Node* _Ptr)
    {
    }

    /// <summary>
    /// Moves p to the node stored at the address afwz returns for the current node.
    /// </summary>
    internal static unsafe std.adz* afxp(std.adz* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)afwz(*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.adz* ret_val_afxp;
        ret_val_afxp = p;
        return ret_val_afxp;
    }

    /// <summary>
    /// Always returns 2305843009213693951. The max against 0 cannot lower it, and p is never read.
    /// </summary>
    internal static unsafe ulong afxt(std.aec* p)
    {
        ulong ret_val_afxt;

        ulong __dscc_trinary_op_result_343;
        ulong __dscc_op_result_342;
        __dscc_op_result_342 = 2305843009213693951ul;
        {
            ulong __dscc_op_result_341;

            ulong __dscc_op_result_340;
            ulong __dscc_ntc_0 = __dscc_op_result_342;
            ulong __dscc_ntc_1 = 0ul;
            __dscc_op_result_340 = (__dscc_ntc_0 < __dscc_ntc_1) ? __dscc_ntc_1 : __dscc_ntc_0;
            __dscc_op_result_341 = __dscc_op_result_340;
            __dscc_trinary_op_result_343 = __dscc_op_result_341;
        }

        ret_val_afxt = __dscc_trinary_op_result_343;
        return ret_val_afxt;
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal static unsafe dsAr21.ArOperationIRef** afxv(dsAr21.ArOperationIRef** _Val)
    {
        dsAr21.ArOperationIRef** ret_val_afxv;
        ret_val_afxv = _Val;
        return ret_val_afxv;
    }

    /// <summary>
    /// Forwards the allocator, destination and source (passed unchanged through afxm) to afxx.
    /// </summary>
    internal static unsafe void afxw(std.aec* _Alval, dsAr21.ArOperationIRef** _Pdest, dsAr21.ArOperationIRef** _Src)
    {
        afxx(_Alval, _Pdest, afxm(_Src));
    }

    /// <summary>
    /// Views the operation reference as an ArTagAndValue and returns ahvw's result for theBuilder,
    /// in the same way afuu does for data elements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afyc(dsAr21.ArOperationPrototypeRef* p, DdCDomDocumentBuilder* theBuilder)
    {
        bool ret_val_afyc;
        ret_val_afyc = ahvw(((dsAr21.ArTagAndValue*)(p)), theBuilder);
        return ret_val_afyc;
    }

    /// <summary>
    /// Returns ahvz's result for p viewed as an ArTagAndValue.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afyd(dsAr21.ArOperationPrototypeRef* p)
    {
        bool ret_val_afyd;
        ret_val_afyd = ahvz(((dsAr21.ArTagAndValue*)(p)));
        return ret_val_afyd;
    }

    /// <summary>
    /// Passes tagName and p, viewed as an ArTag, to ahvi.
    /// </summary>
    internal static unsafe void afye(dsAr21.ArOperationPrototypeRef* p, ATL.bs* tagName)
    {
        ahvi(((dsAr21.ArTag*)(p)), tagName);
    }

    /// <summary>
    /// Makes s refer to the node after the one stored at offset 0 of p, found through that node's
    /// first field. p, viewed as aeq, is recorded as the owner.
    /// </summary>
    internal static unsafe std.aem* agao(std.ael* p, std.aem* s)
    {
        agaq(s, *(agax((std.aer._Node*)*((long*)((void*)(((byte*)(p)) + 0L))))), (std.aeq*)(p));
        std.aem* ret_val_agao;
        ret_val_agao = s;
        return ret_val_agao;
    }

    /// <summary>
    /// Makes s refer to the node stored at offset 0 of p itself, with p recorded as owner.
    /// </summary>
    internal static unsafe std.aem* agap(std.ael* p, std.aem* s)
    {
        agaq(s, (std.aer._Node*)*((long*)((void*)(((byte*)(p)) + 0L))), (std.aeq*)(p));
        std.aem* ret_val_agap;
        ret_val_agap = s;
        return ret_val_agap;
    }

    /// <summary>
    /// Leaves p with a zero node field, through agaz and then agbj.
    /// </summary>
    internal static unsafe std.aem* agaq(std.aem* p)
    {
        agaz(((std.aek*)(p)));
        return p;
    }

    /// <summary>
    /// Returns the ArShortName value-slot address for p's node, through agba and agbe.
    /// </summary>
    internal static unsafe dsAr21.ArShortName** agar(std.aem* p)
    {
        dsAr21.ArShortName** ret_val_agar;

        dsAr21.ArShortName** ret_val_agba;
        ret_val_agba = agba((std.aek*)(p));
        ret_val_agar = ret_val_agba;
        return ret_val_agar;
    }

    /// <summary>
    /// Inequality: the negation of agbb, which compares only the first 8 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool agat(std.aek* p, std.aek* _Right)
    {
        bool ret_val_agat;

        int ret_val_agat_temp;
        {
            bool __dscc_op_result_356;

            bool __dscc_op_result_355;
            bool ret_val_agbb;
            ret_val_agbb = agbb(p, _Right);
            __dscc_op_result_355 = !(ret_val_agbb);
            __dscc_op_result_356 = __dscc_op_result_355;
            ret_val_agat_temp = __dscc_op_result_356 ? (1) : (0);
        }

        ret_val_agat = ret_val_agat_temp != 0;
        return ret_val_agat;
    }

    /// <summary>
    /// Has no work of its own. p goes straight to agbc.
    /// </summary>
    internal static unsafe void agau(std.ael* p)
    {
        agbc(p);
    }

    /// <summary>
    /// Views a node as a pointer to its first field, which agao and agbi use to step forward.
    /// </summary>
    internal static unsafe std.aer._Node** agax(std.aer._Node* _Pnode)
    {
        std.aer._Node** ret_val_agax;
        ret_val_agax = (std.aer._Node**)(_Pnode);
        return ret_val_agax;
    }

    /// <summary>
    /// Identity on p.
    /// </summary>
    internal static unsafe std.aen* agay(std.aen* p)
    {
        return p;
    }

    /// <summary>
    /// Ignores s and returns p.
    /// </summary>
    [SpecialName]
    internal static unsafe std.aen* agay(std.aen* p, std.aen* s)
    {
        return p;
    }

    /// <summary>
    /// Points p at _Pnode with owner _Plist, through agaz and then agbj.
    /// </summary>
    internal static unsafe std.aem* agaq(std.aem* p, std.aer._Node* _Pnode, std.aeq* _Plist)
    {
        agaz(((std.aek*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Advances p one node in place through agbi and returns p.
    /// </summary>
    internal static unsafe std.aem* agas(std.aem* p)
    {
        agbi(((std.aek*)(p)));
        std.aem* ret_val_agas;
        ret_val_agas = p;
        return ret_val_agas;
    }

    /// <summary>
    /// Clears the node field through agbj.
    /// </summary>
    internal static unsafe std.aek* agaz(std.aek* p)
    {
        agbj(((std.aet*)(p)));
        return p;
    }

    /// <summary>
    /// Passes the raw node pointer at offset 0 to agbe to get the value-slot address.
    /// </summary>
    internal static unsafe dsAr21.ArShortName** agba(std.aek* p)
    {
        dsAr21.ArShortName** ret_val_agba;

        dsAr21.ArShortName** ret_val_agbe;
        ret_val_agbe = agbe(*((long*)((void*)(((byte*)(p)) + 0L))));
        ret_val_agba = ret_val_agbe;
        return ret_val_agba;
    }

    /// <summary>
    /// Positions are equal exactly when their first 8 bytes match. Nothing else is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool agbb(std.aek* p, std.aek* _Right)
    {
        bool ret_val_agbb;

        int ret_val_agbb_temp;
        {
            bool __dscc_op_result_370;

            bool __dscc_op_result_369;
            bool __dscc_op_result_368;
            bool __dscc_op_result_367;
            __dscc_op_result_367 = *((long*)((void*)(((byte*)(p)) + 0L))) == *((long*)((void*)(((byte*)(_Right)) + 0L)));
            __dscc_op_result_368 = __dscc_op_result_367;
            __dscc_op_result_369 = __dscc_op_result_368;
            __dscc_op_result_370 = __dscc_op_result_369;
            ret_val_agbb_temp = __dscc_op_result_370 ? (1) : (0);
        }

        ret_val_agbb = ret_val_agbb_temp != 0;
        return ret_val_agbb;
    }

    /// <summary>
    /// Frees the node through delete. The allocator and count are not used.
    /// </summary>
    internal static unsafe void agbg(std.aes* p, std.aer._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Requests storage for _Count nodes from agbn, always with 0 as the second argument.
    /// </summary>
    internal static unsafe std.aer._Node* agbh(std.aes* p, ulong _Count)
    {
        std.aer._Node* ret_val_agbh;

        std.aer._Node* ret_val_agbn;
        ret_val_agbn = agbn(_Count, 0L);
        ret_val_agbh = ret_val_agbn;
        return ret_val_agbh;
    }

    /// <summary>
    /// Three-argument agaz forwards node and owner to agbj.
    /// </summary>
    internal static unsafe std.aek* agaz(std.aek* p, std.aer._Node* _Pnode, std.aeq* _Plist)
    {
        agbj(((std.aet*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Replaces p's node with the value held in that node's first field.
    /// </summary>
    internal static unsafe std.aek* agbi(std.aek* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)agax((std.aer._Node*)*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.aek* ret_val_agbi;
        ret_val_agbi = p;
        return ret_val_agbi;
    }

    /// <summary>
    /// Writes 0 as the node pointer.
    /// </summary>
    internal static unsafe std.aet* agbj(std.aet* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = 0L;
        return p;
    }

    /// <summary>
    /// Stores _Pnode, then calls zib with _Plist, so the owner link is made after the node is in
    /// place.
    /// </summary>
    internal static unsafe std.aet* agbj(std.aet* p, std.aer._Node* _Pnode, std.aeq* _Plist)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = (long)_Pnode;
        zib((std._Iterator_base0*)(p), (void*)(_Plist));
        return p;
    }

    /// <summary>
    /// Forwards the container, result slot, a by-value copy of _Where, and _Val (unchanged through
    /// agbp) to agbq. Returns s.
    /// </summary>
    internal static unsafe std.aem* agbk(std.ael* p, std.aem* s, std.aek _Where, dsAr21.ArShortName** _Val)
    {
        agbq(p, s, _Where, agbp(_Val));
        std.aem* ret_val_agbk;
        ret_val_agbk = s;
        return ret_val_agbk;
    }

    /// <summary>
    /// Ends in agbr, whose empty body leaves the node untouched.
    /// </summary>
    internal static unsafe void agbl(std.aes* _Alval, std.aer._Node* _Pdest)
    {
        agbo(_Alval, _Pdest);
    }

    /// <summary>
    /// Returns p and ignores s.
    /// </summary>
    internal static unsafe std.aes* agbm(std.aes* p, std.aen* s)
    {
        return p;
    }

    internal static unsafe void agbo(std.aes* p, std.aer._Node* _Ptr)
    {
        agbr(_Ptr);
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe dsAr21.ArShortName** agbp(dsAr21.ArShortName** _Arg)
    {
        dsAr21.ArShortName** ret_val_agbp;
        ret_val_agbp = _Arg;
        return ret_val_agbp;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void agbr(std.aer._Node* _Ptr)
    {
    }

    /// <summary>
    /// Moves p to the node read from the address agbd gives for the current node.
    /// </summary>
    internal static unsafe std.aek* agbt(std.aek* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)agbd(*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.aek* ret_val_agbt;
        ret_val_agbt = p;
        return ret_val_agbt;
    }

    /// <summary>
    /// Reads the node pointer at offset 0 as an aer node.
    /// </summary>
    internal static unsafe std.aer._Node* agbw(std.aet* p)
    {
        std.aer._Node* ret_val_agbw;
        std.aer._Node** __dscc_return_417;
        __dscc_return_417 = (std.aer._Node**)(((byte*)(p)) + 0L);
        ret_val_agbw = *__dscc_return_417;
        return ret_val_agbw;
    }

    /// <summary>
    /// Always returns 2305843009213693951. The max with 0 keeps the constant, and p is never read.
    /// </summary>
    internal static unsafe ulong agby(std.aen* p)
    {
        ulong ret_val_agby;

        ulong __dscc_trinary_op_result_433;
        ulong __dscc_op_result_432;
        __dscc_op_result_432 = 2305843009213693951ul;
        {
            ulong __dscc_op_result_431;

            ulong __dscc_op_result_430;
            ulong __dscc_ntc_0 = __dscc_op_result_432;
            ulong __dscc_ntc_1 = 0ul;
            __dscc_op_result_430 = (__dscc_ntc_0 < __dscc_ntc_1) ? __dscc_ntc_1 : __dscc_ntc_0;
            __dscc_op_result_431 = __dscc_op_result_430;
            __dscc_trinary_op_result_433 = __dscc_op_result_431;
        }

        ret_val_agby = __dscc_trinary_op_result_433;
        return ret_val_agby;
    }

    internal static unsafe dsAr21.ArShortName** agca(dsAr21.ArShortName** _Val)
    {
        dsAr21.ArShortName** ret_val_agca;
        ret_val_agca = _Val;
        return ret_val_agca;
    }

    /// <summary>
    /// Forwards the allocator, destination and source (passed unchanged through agbp) to agcc.
    /// </summary>
    internal static unsafe void agcb(std.aen* _Alval, dsAr21.ArShortName** _Pdest, dsAr21.ArShortName** _Src)
    {
        agcc(_Alval, _Pdest, agbp(_Src));
    }

    /// <summary>
    /// Makes s refer to the node reached through the first field of p's stored node, with p, viewed
    /// as afc, recorded as owner.
    /// </summary>
    internal static unsafe std.aey* agem(std.aex* p, std.aey* s)
    {
        ager(s, *(agez((std.afd._Node*)*((long*)((void*)(((byte*)(p)) + 0L))))), (std.afc*)(p));
        std.aey* ret_val_agem;
        ret_val_agem = s;
        return ret_val_agem;
    }

    /// <summary>
    /// Makes s refer to p's stored node itself.
    /// </summary>
    internal static unsafe std.aey* agen(std.aex* p, std.aey* s)
    {
        ager(s, (std.afd._Node*)*((long*)((void*)(((byte*)(p)) + 0L))), (std.afc*)(p));
        std.aey* ret_val_agen;
        ret_val_agen = s;
        return ret_val_agen;
    }

    /// <summary>
    /// Zeroes p's node field through agfb and then agfm.
    /// </summary>
    internal static unsafe std.aey* ager(std.aey* p)
    {
        agfb(((std.aew*)(p)));
        return p;
    }

    /// <summary>
    /// Returns the DdCArSwCalprmAxis value-slot address for p's node, through agfc and agfh.
    /// </summary>
    internal static unsafe dsAr21.DdCArSwCalprmAxis** ages(std.aey* p)
    {
        dsAr21.DdCArSwCalprmAxis** ret_val_ages;

        dsAr21.DdCArSwCalprmAxis** ret_val_agfc;
        ret_val_agfc = agfc((std.aew*)(p));
        ret_val_ages = ret_val_agfc;
        return ret_val_ages;
    }

    /// <summary>
    /// Inequality: the negation of agfd's 8-byte comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ageu(std.aew* p, std.aew* _Right)
    {
        bool ret_val_ageu;

        int ret_val_ageu_temp;
        {
            bool __dscc_op_result_444;

            bool __dscc_op_result_443;
            bool ret_val_agfd;
            ret_val_agfd = agfd(p, _Right);
            __dscc_op_result_443 = !(ret_val_agfd);
            __dscc_op_result_444 = __dscc_op_result_443;
            ret_val_ageu_temp = __dscc_op_result_444 ? (1) : (0);
        }

        ret_val_ageu = ret_val_ageu_temp != 0;
        return ret_val_ageu;
    }

    /// <summary>
    /// Has no work of its own. p goes straight to agff.
    /// </summary>
    internal static unsafe void agew(std.aex* p)
    {
        agff(p);
    }

    /// <summary>
    /// Views a node as a pointer to its first field, the link that aget and agem follow.
    /// </summary>
    internal static unsafe std.afd._Node** agez(std.afd._Node* _Pnode)
    {
        std.afd._Node** ret_val_agez;
        ret_val_agez = (std.afd._Node**)(_Pnode);
        return ret_val_agez;
    }

    internal static unsafe std.aez* agfa(std.aez* p)
    {
        return p;
    }

    [SpecialName]
    internal static unsafe std.aez* agfa(std.aez* p, std.aez* s)
    {
        return p;
    }

    /// <summary>
    /// Points p at _Pnode and records _Plist, through agfb and then agfm.
    /// </summary>
    internal static unsafe std.aey* ager(std.aey* p, std.afd._Node* _Pnode, std.afc* _Plist)
    {
        agfb(((std.aew*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Advances p one node in place through agfl and returns p.
    /// </summary>
    internal static unsafe std.aey* aget(std.aey* p)
    {
        agfl(((std.aew*)(p)));
        std.aey* ret_val_aget;
        ret_val_aget = p;
        return ret_val_aget;
    }

    internal static unsafe std.aew* agfb(std.aew* p)
    {
        agfm(((std.aff*)(p)));
        return p;
    }

    /// <summary>
    /// Passes the raw node pointer at offset 0 to agfh.
    /// </summary>
    internal static unsafe dsAr21.DdCArSwCalprmAxis** agfc(std.aew* p)
    {
        dsAr21.DdCArSwCalprmAxis** ret_val_agfc;

        dsAr21.DdCArSwCalprmAxis** ret_val_agfh;
        ret_val_agfh = agfh(*((long*)((void*)(((byte*)(p)) + 0L))));
        ret_val_agfc = ret_val_agfh;
        return ret_val_agfc;
    }

    /// <summary>
    /// Equal exactly when the 8-byte node fields match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool agfd(std.aew* p, std.aew* _Right)
    {
        bool ret_val_agfd;

        int ret_val_agfd_temp;
        {
            bool __dscc_op_result_459;

            bool __dscc_op_result_458;
            bool __dscc_op_result_457;
            bool __dscc_op_result_456;
            __dscc_op_result_456 = *((long*)((void*)(((byte*)(p)) + 0L))) == *((long*)((void*)(((byte*)(_Right)) + 0L)));
            __dscc_op_result_457 = __dscc_op_result_456;
            __dscc_op_result_458 = __dscc_op_result_457;
            __dscc_op_result_459 = __dscc_op_result_458;
            ret_val_agfd_temp = __dscc_op_result_459 ? (1) : (0);
        }

        ret_val_agfd = ret_val_agfd_temp != 0;
        return ret_val_agfd;
    }

    /// <summary>
    /// Frees the node through delete. The allocator and count are not used.
    /// </summary>
    internal static unsafe void agfj(std.afe* p, std.afd._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Requests storage for _Count nodes from agfr with 0 as the second argument.
    /// </summary>
    internal static unsafe std.afd._Node* agfk(std.afe* p, ulong _Count)
    {
        std.afd._Node* ret_val_agfk;

        std.afd._Node* ret_val_agfr;
        ret_val_agfr = agfr(_Count, 0L);
        ret_val_agfk = ret_val_agfr;
        return ret_val_agfk;
    }

    internal static unsafe std.aew* agfb(std.aew* p, std.afd._Node* _Pnode, std.afc* _Plist)
    {
        agfm(((std.aff*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Stores in p the value held in the current node's first field. A null node field makes this
    /// fault.
    /// </summary>
    internal static unsafe std.aew* agfl(std.aew* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)agez((std.afd._Node*)*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.aew* ret_val_agfl;
        ret_val_agfl = p;
        return ret_val_agfl;
    }

    internal static unsafe std.aff* agfm(std.aff* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = 0L;
        return p;
    }

    internal static unsafe std.afd._Node* agfn(std.aff* p)
    {
        std.afd._Node* ret_val_agfn;
        std.afd._Node** __dscc_return_507;
        __dscc_return_507 = (std.afd._Node**)(((byte*)(p)) + 0L);
        ret_val_agfn = *__dscc_return_507;
        return ret_val_agfn;
    }

    /// <summary>
    /// Stores the node, then links p to _Plist through zib.
    /// </summary>
    internal static unsafe std.aff* agfm(std.aff* p, std.afd._Node* _Pnode, std.afc* _Plist)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = (long)_Pnode;
        zib((std._Iterator_base0*)(p), (void*)(_Plist));
        return p;
    }

    /// <summary>
    /// Forwards to agfu with _Val passed unchanged through agft, and returns the result slot s.
    /// </summary>
    internal static unsafe std.aey* agfo(std.aex* p, std.aey* s, std.aew _Where, dsAr21.DdCArSwCalprmAxis** _Val)
    {
        agfu(p, s, _Where, agft(_Val));
        std.aey* ret_val_agfo;
        ret_val_agfo = s;
        return ret_val_agfo;
    }

    /// <summary>
    /// Ends in agfv, whose empty body leaves the node unchanged.
    /// </summary>
    internal static unsafe void agfp(std.afe* _Alval, std.afd._Node* _Pdest)
    {
        agfs(_Alval, _Pdest);
    }

    internal static unsafe std.afe* agfq(std.afe* p, std.aez* s)
    {
        return p;
    }

    internal static unsafe void agfs(std.afe* p, std.afd._Node* _Ptr)
    {
        agfv(_Ptr);
    }

    internal static unsafe dsAr21.DdCArSwCalprmAxis** agft(dsAr21.DdCArSwCalprmAxis** _Arg)
    {
        dsAr21.DdCArSwCalprmAxis** ret_val_agft;
        ret_val_agft = _Arg;
        return ret_val_agft;
    }

    internal static unsafe void agfv(std.afd._Node* _Ptr)
    {
    }

    /// <summary>
    /// Moves p to the node read from the address agfg returns.
    /// </summary>
    internal static unsafe std.aew* agfw(std.aew* p)
    {
        *((long*)((void*)(((byte*)(p)) + 0L))) = *((long*)agfg(*((long*)((void*)(((byte*)(p)) + 0L)))));
        std.aew* ret_val_agfw;
        ret_val_agfw = p;
        return ret_val_agfw;
    }

    /// <summary>
    /// Always returns 2305843009213693951. The max with 0 cannot change it.
    /// </summary>
    internal static unsafe ulong agga(std.aez* p)
    {
        ulong ret_val_agga;

        ulong __dscc_trinary_op_result_523;
        ulong __dscc_op_result_522;
        __dscc_op_result_522 = 2305843009213693951ul;
        {
            ulong __dscc_op_result_521;

            ulong __dscc_op_result_520;
            ulong __dscc_ntc_0 = __dscc_op_result_522;
            ulong __dscc_ntc_1 = 0ul;
            __dscc_op_result_520 = (__dscc_ntc_0 < __dscc_ntc_1) ? __dscc_ntc_1 : __dscc_ntc_0;
            __dscc_op_result_521 = __dscc_op_result_520;
            __dscc_trinary_op_result_523 = __dscc_op_result_521;
        }

        ret_val_agga = __dscc_trinary_op_result_523;
        return ret_val_agga;
    }

    internal static unsafe dsAr21.DdCArSwCalprmAxis** aggc(dsAr21.DdCArSwCalprmAxis** _Val)
    {
        dsAr21.DdCArSwCalprmAxis** ret_val_aggc;
        ret_val_aggc = _Val;
        return ret_val_aggc;
    }

    /// <summary>
    /// Forwards the allocator, destination and source (unchanged through agft) to agge.
    /// </summary>
    internal static unsafe void aggd(std.aez* _Alval, dsAr21.DdCArSwCalprmAxis** _Pdest, dsAr21.DdCArSwCalprmAxis** _Src)
    {
        agge(_Alval, _Pdest, agft(_Src));
    }

    /// <summary>
    /// Makes s refer to the node after p's stored node, found through its first field. p, viewed as
    /// afm, is recorded as owner.
    /// </summary>
    internal static unsafe std.afi* aggt(std.afh* p, std.afi* s)
    {
        aggv(s, *(aghc((std.afn._Node*)*((long*)((void*)(((byte*)(p)) + 0L))))), (std.afm*)(p));
        std.afi* ret_val_aggt;
        ret_val_aggt = s;
        return ret_val_aggt;
    }

    /// <summary>
    /// Makes s refer to p's stored node itself, with p as owner.
    /// </summary>
    internal static unsafe std.afi* aggu(std.afh* p, std.afi* s)
    {
        aggv(s, (std.afn._Node*)*((long*)((void*)(((byte*)(p)) + 0L))), (std.afm*)(p));
        std.afi* ret_val_aggu;
        ret_val_aggu = s;
        return ret_val_aggu;
    }

    /// <summary>
    /// Resets p through aghe, which hands it to agho.
    /// </summary>
    internal static unsafe std.afi* aggv(std.afi* p)
    {
        aghe(((std.afg*)(p)));
        return p;
    }

    /// <summary>
    /// Returns the DdCArSwGenericAxisParam value-slot address for p's node, through aghf and aghj.
    /// </summary>
    internal static unsafe DdCArSwGenericAxisParam** aggw(std.afi* p)
    {
        DdCArSwGenericAxisParam** ret_val_aggw;

        DdCArSwGenericAxisParam** ret_val_aghf;
        ret_val_aghf = aghf((std.afg*)(p));
        ret_val_aggw = ret_val_aghf;
        return ret_val_aggw;
    }

    /// <summary>
    /// Inequality: the negation of aghg's comparison of the first 8 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aggy(std.afg* p, std.afg* _Right)
    {
        bool ret_val_aggy;

        int ret_val_aggy_temp;
        {
            bool __dscc_op_result_532;

            bool __dscc_op_result_531;
            bool ret_val_aghg;
            ret_val_aghg = aghg(p, _Right);
            __dscc_op_result_531 = !(ret_val_aghg);
            __dscc_op_result_532 = __dscc_op_result_531;
            ret_val_aggy_temp = __dscc_op_result_532 ? (1) : (0);
        }

        ret_val_aggy = ret_val_aggy_temp != 0;
        return ret_val_aggy;
    }

    /// <summary>
    /// Has no work of its own. p goes straight to aghh.
    /// </summary>
    internal static unsafe void aggz(std.afh* p)
    {
        aghh(p);
    }

    /// <summary>
    /// Views a node as a pointer to its first field, which aggt reads to find the next node.
    /// </summary>
    internal static unsafe std.afn._Node** aghc(std.afn._Node* _Pnode)
    {
        std.afn._Node** ret_val_aghc;
        ret_val_aghc = (std.afn._Node**)(_Pnode);
        return ret_val_aghc;
    }

    /// <summary>
    /// Identity on p.
    /// </summary>
    internal static unsafe std.afj* aghd(std.afj* p)
    {
        return p;
    }

    [SpecialName]
    internal static unsafe std.afj* aghd(std.afj* p, std.afj* s)
    {
        return p;
    }

    internal static unsafe std.afi* aggv(std.afi* p, std.afn._Node* _Pnode, std.afm* _Plist)
    {
        aghe(((std.afg*)(p)), _Pnode, _Plist);
        return p;
    }

    /// <summary>
    /// Leaves the step for p to aghn and returns p.
    /// </summary>
    internal static unsafe std.afi* aggx(std.afi* p)
    {
        aghn(((std.afg*)(p)));
        std.afi* ret_val_aggx;
        ret_val_aggx = p;
        return ret_val_aggx;
    }

    internal static unsafe std.afg* aghe(std.afg* p)
    {
        agho(((std.afp*)(p)));
        return p;
    }

    internal static unsafe DdCArSwGenericAxisParam** aghf(std.afg* p)
    {
        DdCArSwGenericAxisParam** ret_val_aghf;

        DdCArSwGenericAxisParam** ret_val_aghj;
        ret_val_aghj = aghj(*((long*)((void*)(((byte*)(p)) + 0L))));
        ret_val_aghf = ret_val_aghj;
        return ret_val_aghf;
    }

    /// <summary>
    /// Equal exactly when the 8-byte node fields of p and _Right match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aghg(std.afg* p, std.afg* _Right)
    {
        bool ret_val_aghg;

        int ret_val_aghg_temp;
        {
            bool __dscc_op_result_548;

            bool __dscc_op_result_547;
            bool __dscc_op_result_546;
            bool __dscc_op_result_545;
            __dscc_op_result_545 = *((long*)((void*)(((byte*)(p)) + 0L))) == *((long*)((void*)(((byte*)(_Right)) + 0L)));
            __dscc_op_result_546 = __dscc_op_result_545;
            __dscc_op_result_547 = __dscc_op_result_546;
            __dscc_op_result_548 = __dscc_op_result_547;
            ret_val_aghg_temp = __dscc_op_result_548 ? (1) : (0);
        }

        ret_val_aghg = ret_val_aghg_temp != 0;
        return ret_val_aghg;
    }

    /// <summary>
    /// Releases the node through delete. p and the count are not used.
    /// </summary>
    internal static unsafe void aghl(std.afo* p, std.afn._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Requests storage for _Count nodes from aghs, always with 0 as the second argument.
    /// </summary>
    internal static unsafe std.afn._Node* aghm(std.afo* p, ulong _Count)
    {
        std.afn._Node* ret_val_aghm;

        std.afn._Node* ret_val_aghs;
        ret_val_aghs = aghs(_Count, 0L);
        ret_val_aghm = ret_val_aghs;
        return ret_val_aghm;
    }

    /// <summary>
    /// Three-argument aghe forwards the node and owner to agho and returns p.
    /// </summary>
    internal static unsafe std.afg* aghe(std.afg* p, std.afn._Node* _Pnode, std.afm* _Plist)
    {
        agho(((std.afp*)(p)), _Pnode, _Plist);
        return p;
    }
}
