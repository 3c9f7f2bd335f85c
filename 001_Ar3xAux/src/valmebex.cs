internal partial class Module1 {
    /// <summary>
    /// Clears the iterator at p by zeroing its stored node pointer through agyf, then returns the
    /// same pointer so the call can be chained as an initializer.
    /// </summary>
    internal static unsafe std.ahr* agxu(std.ahr* p) {
        agyf((std.aia*)p);
        return p;
    }
    /// <summary>
    /// Reads the 64-bit value held at p and passes it to agya, returning what agya yields; p itself
    /// is not changed.
    /// </summary>
    internal static unsafe dsAr21.ArSwRecordLayoutV** agxv(std.ahr* p) {
        dsAr21.ArSwRecordLayoutV** s = agya(*(long*)p);
        return s;
    }
    /// <summary>
    /// Two iterators compare equal only when their first 64-bit fields match, meaning they hold the
    /// same node address; nothing else in either object is read. The int-then-bool steps turn the
    /// comparison into the one-byte boolean that the U1 return marshalling expects.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool agxw(std.ahr* p, std.ahr* _Right) {
        int t;
        if (*(long*)p == *(long*)_Right) {
            t = 1;
        } else {
            t = 0;
        }
        bool s = t != 0;
        return s;
    }
    /// <summary>
    /// Releases one node with delete; the allocator p and the count argument are both ignored, so
    /// the node must come from an allocation that delete can release.
    /// </summary>
    internal static unsafe void agyc(std.ahz* p, std.ahy._Node* _Ptr, ulong __unnamed001) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Allocates room for _Count nodes through agyk, always passing 0 as its second argument.
    /// </summary>
    internal static unsafe std.ahy._Node* agyd(std.ahz* p, ulong _Count) {
        std.ahy._Node* s = agyk(_Count, 0L);
        return s;
    }
    /// <summary>
    /// Binds an iterator to a given node and list by forwarding to the agyf overload that records
    /// both; returns p for chaining.
    /// </summary>
    internal static unsafe std.ahr* agxu(std.ahr* p, std.ahy._Node* _Pnode, std.ahx* _Plist) {
        agyf((std.aia*)p, _Pnode, _Plist);
        return p;
    }
    /// <summary>
    /// Advances in place: the stored node address is replaced by the 64-bit value read through the
    /// pointer that agxs returns for that address.
    /// </summary>
    internal static unsafe std.ahr* agye(std.ahr* p) {
        *(long*)p = *(long*)agxs(*(long*)p);
        std.ahr* s = p;
        return s;
    }
    /// <summary>
    /// Zeroing the first 8 bytes leaves the iterator holding no node, and agxw then treats any two
    /// such iterators as equal.
    /// </summary>
    internal static unsafe std.aia* agyf(std.aia* p) {
        *(long*)p = 0L;
        return p;
    }
    /// <summary>
    /// Returns the raw node pointer as stored, so a cleared iterator yields null.
    /// </summary>
    internal static unsafe std.ahy._Node* agyg(std.aia* p) {
        std.ahy._Node* s = *(std.ahy._Node**)p;
        return s;
    }
    /// <summary>
    /// Stores the node at offset 0, then passes the same object, viewed as its base type, to zib
    /// together with the list pointer; this method does not store the list pointer itself.
    /// </summary>
    internal static unsafe std.aia* agyf(std.aia* p, std.ahy._Node* _Pnode, std.ahx* _Plist) {
        *(std.ahy._Node**)p = _Pnode;
        zib((std._Iterator_base0*)p, (void*)_Plist);
        return p;
    }
    /// <summary>
    /// Inserts _Val at _Where through agyn and writes the resulting iterator into the
    /// caller-supplied s, which is also returned; agym passes the value pointer through unchanged.
    /// </summary>
    internal static unsafe std.aht* agyh(std.ahs* p, std.aht* s, std.ahr _Where, dsAr21.ArSwRecordLayoutV** _Val) {
        agyn(p, s, _Where, agym(_Val));
        std.aht* t = s;
        return t;
    }
    /// <summary>
    /// Destroying a node's element runs agyi, then agyl, then agyo, and agyo has an empty body, so
    /// this chain changes no memory; freeing the node itself is agyc's job.
    /// </summary>
    internal static unsafe void agyi(std.ahz* _Alval, std.ahy._Node* _Pdest) {
        agyl(_Alval, _Pdest);
    }
    /// <summary>
    /// Converting from another allocator keeps nothing from s: the result is p exactly as given.
    /// </summary>
    internal static unsafe std.ahz* agyj(std.ahz* p, std.ahu* s) {
        return p;
    }
    internal static unsafe void agyl(std.ahz* p, std.ahy._Node* _Ptr) {
        agyo(_Ptr);
    }
    internal static unsafe dsAr21.ArSwRecordLayoutV** agym(dsAr21.ArSwRecordLayoutV** _Arg) {
        dsAr21.ArSwRecordLayoutV** p = _Arg;
        return p;
    }
    internal static unsafe void agyo(std.ahy._Node* _Ptr) {
    }
    internal static unsafe std.ahr* agyp(std.ahr* p) {
        *(long*)p = *(long*)agxz(*(long*)p);
        std.ahr* s = p;
        return s;
    }
    /// <summary>
    /// Yields the largest element count this allocator reports. The guard picks the constant
    /// whenever it is above zero, which it always is, so the 1 fallback is never taken and the
    /// result is always 2305843009213693951.
    /// </summary>
    internal static unsafe ulong agyt(std.ahu* p) {
        ulong s = 2305843009213693951ul;
        ulong ar;
        if (0ul < s) {
            ar = s;
        } else {
            ar = 1ul;
        }
        ulong t = ar;
        return t;
    }
    /// <summary>
    /// Identity helper that returns _Val unchanged, like agym.
    /// </summary>
    internal static unsafe dsAr21.ArSwRecordLayoutV** agyv(dsAr21.ArSwRecordLayoutV** _Val) {
        dsAr21.ArSwRecordLayoutV** p = _Val;
        return p;
    }
    /// <summary>
    /// Constructs the element at _Pdest from _Src by forwarding to agyx; because agym returns _Src
    /// unchanged, agyx receives the original pointer.
    /// </summary>
    internal static unsafe void agyw(std.ahu* _Alval, dsAr21.ArSwRecordLayoutV** _Pdest, dsAr21.ArSwRecordLayoutV** _Src) {
        agyx(_Alval, _Pdest, agym(_Src));
    }
    /// <summary>
    /// Copies s into p through the shared base-object copy abvv and returns p so the result can be
    /// used as an assignment expression; agzs does the same for the content type.
    /// </summary>
    internal static unsafe dsddapi.DSCDDSwRecordLayoutElement* agzr(dsddapi.DSCDDSwRecordLayoutElement* p, dsddapi.DSCDDSwRecordLayoutElement* s) {
        abvv((dsddapi.DSCDDBase2*)p, (dsddapi.DSCDDBase2*)s);
        dsddapi.DSCDDSwRecordLayoutElement* t = p;
        return t;
    }
    internal static unsafe dsddapi.DSCDDSwRecordLayoutContent* agzs(dsddapi.DSCDDSwRecordLayoutContent* p, dsddapi.DSCDDSwRecordLayoutContent* s) {
        abvv((dsddapi.DSCDDBase2*)p, (dsddapi.DSCDDBase2*)s);
        dsddapi.DSCDDSwRecordLayoutContent* t = p;
        return t;
    }
    /// <summary>
    /// Frees the handle stored in the first 8 bytes of p only when it is nonzero, so a holder that
    /// never received a block is skipped.
    /// </summary>
    internal static unsafe void agzz(dsddapi.aib* p) {
        if (*(long*)p != 0L) {
            DDAPIHeapFree(*(long*)p);
        }
    }
    /// <summary>
    /// Records the component handle in uxm before calling ahxe(ahwq()), so any code reached from
    /// that call that reads uxm through ahah already sees the new handle.
    /// </summary>
    internal static unsafe void ahag(uint hdSoftwareComponent) {
        uxm = hdSoftwareComponent;
        ahxe(ahwq());
    }
    /// <summary>
    /// Returns the handle last stored by ahag; until ahag runs, the field keeps its prior value.
    /// </summary>
    internal static uint ahah() {
        uint p = uxm;
        return p;
    }
    /// <summary>
    /// Stores newValue in the slot that ahcj returns for key, writing the raw pointer with no copy.
    /// Whether a missing key creates a slot depends on ahcj. The setters from ahcu through ahei
    /// follow the same pattern, each with its own lookup function and element type.
    /// </summary>
    internal static unsafe void ahck(ail* p, uint key, dsAr21.ArInterRunnableVariable* newValue) {
        *(dsAr21.ArInterRunnableVariable**)ahcj(p, key) = newValue;
    }
    internal static unsafe void ahcu(aim* p, uint key, dsAr21.ArPerInstanceMemory* newValue) {
        *(dsAr21.ArPerInstanceMemory**)ahct(p, key) = newValue;
    }
    internal static unsafe void ahde(ain* p, uint key, dsAr21.ArRunnableEntity* newValue) {
        *(dsAr21.ArRunnableEntity**)ahdd(p, key) = newValue;
    }
    internal static unsafe void ahdo(aio* p, uint key, dsAr21.ArSharedCalPrmVariable* newValue) {
        *(dsAr21.ArSharedCalPrmVariable**)ahdn(p, key) = newValue;
    }
    internal static unsafe void ahdy(aip* p, uint key, dsAr21.ArEvent* newValue) {
        *(dsAr21.ArEvent**)ahdx(p, key) = newValue;
    }
    internal static unsafe void ahei(aiq* p, uint key, dsAr21.ArExclusiveArea* newValue) {
        *(dsAr21.ArExclusiveArea**)aheh(p, key) = newValue;
    }
    /// <summary>
    /// Initializes an association entry by writing key into its pair through ahgb; the entry's
    /// other fields are left as they were.
    /// </summary>
    internal static unsafe ail.CAssoc* ahfv(ail.CAssoc* p, uint key) {
        ahgb((ail.CPair*)p, key);
        return p;
    }
    internal static unsafe aim.CAssoc* ahfw(aim.CAssoc* p, uint key) {
        ahgc((aim.CPair*)p, key);
        return p;
    }
    internal static unsafe ain.CAssoc* ahfx(ain.CAssoc* p, uint key) {
        ahgd((ain.CPair*)p, key);
        return p;
    }
    internal static unsafe aio.CAssoc* ahfy(aio.CAssoc* p, uint key) {
        ahge((aio.CPair*)p, key);
        return p;
    }
    internal static unsafe aip.CAssoc* ahfz(aip.CAssoc* p, uint key) {
        ahgf((aip.CPair*)p, key);
        return p;
    }
    internal static unsafe aiq.CAssoc* ahga(aiq.CAssoc* p, uint key) {
        ahgg((aiq.CPair*)p, key);
        return p;
    }
    /// <summary>
    /// The key occupies the first 4 bytes of the pair. The uint is stored reinterpreted as an int,
    /// which keeps every bit: 4294967295 is stored as -1 and reads back as 4294967295 when cast to
    /// uint again.
    /// </summary>
    internal static unsafe ail.CPair* ahgb(ail.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe aim.CPair* ahgc(aim.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ain.CPair* ahgd(ain.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe aio.CPair* ahge(aio.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe aip.CPair* ahgf(aip.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe aiq.CPair* ahgg(aiq.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    /// <summary>
    /// Always reports false; p is not examined.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ahgo(dsAr21.ArNvramMapping* p) {
        bool s = false;
        return s;
    }
    /// <summary>
    /// Uses the same lookup-and-store pattern as ahck, here for access points and wait points keyed
    /// by uint: the slot pointer returned by each lookup helper receives newValue.
    /// </summary>
    internal static unsafe void ahjg(ajj* p, uint key, dsAr21.ArCalPrmAccessPoint* newValue) {
        *(dsAr21.ArCalPrmAccessPoint**)ahjf(p, key) = newValue;
    }
    internal static unsafe void ahjq(ajk* p, uint key, dsAr21.ArClientServerAccessPoint* newValue) {
        *(dsAr21.ArClientServerAccessPoint**)ahjp(p, key) = newValue;
    }
    internal static unsafe void ahka(ajl* p, uint key, dsAr21.ArSenderReceiverAccessPoint* newValue) {
        *(dsAr21.ArSenderReceiverAccessPoint**)ahjz(p, key) = newValue;
    }
    internal static unsafe void ahkk(ajm* p, uint key, dsAr21.ArInternalVariableAccessPoint* newValue) {
        *(dsAr21.ArInternalVariableAccessPoint**)ahkj(p, key) = newValue;
    }
    internal static unsafe void ahku(ajn* p, uint key, dsAr21.ArModeSwitchAccessPoint* newValue) {
        *(dsAr21.ArModeSwitchAccessPoint**)ahkt(p, key) = newValue;
    }
    internal static unsafe void ahle(ajo* p, uint key, dsAr21.ArWaitPoint* newValue) {
        *(dsAr21.ArWaitPoint**)ahld(p, key) = newValue;
    }
    /// <summary>
    /// Writes the key into the entry's pair through ahmp and returns the entry; ahmk through ahmo
    /// repeat this for their own map types.
    /// </summary>
    internal static unsafe ajj.CAssoc* ahmj(ajj.CAssoc* p, uint key) {
        ahmp((ajj.CPair*)p, key);
        return p;
    }
    internal static unsafe ajk.CAssoc* ahmk(ajk.CAssoc* p, uint key) {
        ahmq((ajk.CPair*)p, key);
        return p;
    }
    internal static unsafe ajl.CAssoc* ahml(ajl.CAssoc* p, uint key) {
        ahmr((ajl.CPair*)p, key);
        return p;
    }
    internal static unsafe ajm.CAssoc* ahmm(ajm.CAssoc* p, uint key) {
        ahms((ajm.CPair*)p, key);
        return p;
    }
    internal static unsafe ajn.CAssoc* ahmn(ajn.CAssoc* p, uint key) {
        ahmt((ajn.CPair*)p, key);
        return p;
    }
    internal static unsafe ajo.CAssoc* ahmo(ajo.CAssoc* p, uint key) {
        ahmu((ajo.CPair*)p, key);
        return p;
    }
    internal static unsafe ajj.CPair* ahmp(ajj.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ajk.CPair* ahmq(ajk.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ajl.CPair* ahmr(ajl.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ajm.CPair* ahms(ajm.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ajn.CPair* ahmt(ajn.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ajo.CPair* ahmu(ajo.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    /// <summary>
    /// Positions the iterator in s at the node stored in the first pointer-sized field of the head
    /// node that p points to; ahrm only reinterprets the node as a pointer to that field. By
    /// contrast, ahra positions s at the head node itself.
    /// </summary>
    internal static unsafe std.akd* ahqz(std.akc* p, std.akd* s) {
        ahre(s, *ahrm(*(std.aki._Node**)p), (std.akh*)p);
        std.akd* t = s;
        return t;
    }
    /// <summary>
    /// Positions s at the head node read from p, with p also recorded as the owning list.
    /// </summary>
    internal static unsafe std.akd* ahra(std.akc* p, std.akd* s) {
        ahre(s, *(std.aki._Node**)p, (std.akh*)p);
        std.akd* t = s;
        return t;
    }
    /// <summary>
    /// Default-constructs the iterator by clearing its stored node pointer through ahro and ahrz.
    /// </summary>
    internal static unsafe std.akd* ahre(std.akd* p) {
        ahro((std.akb*)p);
        return p;
    }
    /// <summary>
    /// Dereferences the iterator by passing the stored 64-bit node value to ahru and returning what
    /// ahru yields.
    /// </summary>
    internal static unsafe dsAr21.ArConstantBaseObject** ahrf(std.akd* p) {
        dsAr21.ArConstantBaseObject** s = ahrp((std.akb*)p);
        return s;
    }
    /// <summary>
    /// Inequality is the negation of ahrq: it is true exactly when the two stored node addresses
    /// differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ahrh(std.akb* p, std.akb* _Right) {
        int t;
        if (!ahrq(p, _Right)) {
            t = 1;
        } else {
            t = 0;
        }
        bool s = t != 0;
        return s;
    }
    /// <summary>
    /// Forwards to ahrs with the same list pointer.
    /// </summary>
    internal static unsafe void ahrj(std.akc* p) {
        ahrs(p);
    }
    /// <summary>
    /// Reinterprets a node as a pointer to its own first field; the node is not read here, so a
    /// null node gives a null result.
    /// </summary>
    internal static unsafe std.aki._Node** ahrm(std.aki._Node* _Pnode) {
        std.aki._Node** p = (std.aki._Node**)_Pnode;
        return p;
    }
    /// <summary>
    /// Both overloads return p untouched; the second one ignores s.
    /// </summary>
    internal static unsafe std.ake* ahrn(std.ake* p) {
        return p;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ake* ahrn(std.ake* p, std.ake* s) {
        return p;
    }
    /// <summary>
    /// Forwards the node and list to the akb overload of ahro and returns p.
    /// </summary>
    internal static unsafe std.akd* ahre(std.akd* p, std.aki._Node* _Pnode, std.akh* _Plist) {
        ahro((std.akb*)p, _Pnode, _Plist);
        return p;
    }
    /// <summary>
    /// Increments in place through ahry and returns the same iterator for chaining.
    /// </summary>
    internal static unsafe std.akd* ahrg(std.akd* p) {
        ahry((std.akb*)p);
        std.akd* s = p;
        return s;
    }
    internal static unsafe std.akb* ahro(std.akb* p) {
        ahrz((std.akk*)p);
        return p;
    }
    internal static unsafe dsAr21.ArConstantBaseObject** ahrp(std.akb* p) {
        dsAr21.ArConstantBaseObject** s = ahru(*(long*)p);
        return s;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ahrq(std.akb* p, std.akb* _Right) {
        int t;
        if (*(long*)p == *(long*)_Right) {
            t = 1;
        } else {
            t = 0;
        }
        bool s = t != 0;
        return s;
    }
    internal static unsafe void ahrw(std.akj* p, std.aki._Node* _Ptr, ulong __unnamed001) {
        delete((void*)_Ptr);
    }
    internal static unsafe std.aki._Node* ahrx(std.akj* p, ulong _Count) {
        std.aki._Node* s = ahse(_Count, 0L);
        return s;
    }
    internal static unsafe std.akb* ahro(std.akb* p, std.aki._Node* _Pnode, std.akh* _Plist) {
        ahrz((std.akk*)p, _Pnode, _Plist);
        return p;
    }
    /// <summary>
    /// Moves the iterator to the node address held in the first pointer-sized field of its current
    /// node. For example, if that field holds the address of node B, the iterator now holds B.
    /// </summary>
    internal static unsafe std.akb* ahry(std.akb* p) {
        *(long*)p = *(long*)ahrm(*(std.aki._Node**)p);
        std.akb* s = p;
        return s;
    }
    /// <summary>
    /// Zeroes the stored node pointer; ahrq treats any two cleared iterators as equal.
    /// </summary>
    internal static unsafe std.akk* ahrz(std.akk* p) {
        *(long*)p = 0L;
        return p;
    }
    /// <summary>
    /// Returns the stored node pointer as it is.
    /// </summary>
    internal static unsafe std.aki._Node* ahsa(std.akk* p) {
        std.aki._Node* s = *(std.aki._Node**)p;
        return s;
    }
    /// <summary>
    /// Mirrors the agyf overload: the node goes at offset 0, and the list pointer is passed with
    /// the base view to zib.
    /// </summary>
    internal static unsafe std.akk* ahrz(std.akk* p, std.aki._Node* _Pnode, std.akh* _Plist) {
        *(std.aki._Node**)p = _Pnode;
        zib((std._Iterator_base0*)p, (void*)_Plist);
        return p;
    }
    /// <summary>
    /// Inserts _Val at _Where through ahsh and returns s, which holds ahsh's result iterator; ahsg
    /// passes the value pointer through unchanged.
    /// </summary>
    internal static unsafe std.akd* ahsb(std.akc* p, std.akd* s, std.akb _Where, dsAr21.ArConstantBaseObject** _Val) {
        ahsh(p, s, _Where, ahsg(_Val));
        std.akd* t = s;
        return t;
    }
    /// <summary>
    /// The chain ahsc, then ahsf, then ahsi ends in an empty method, so destroying an element
    /// pointer changes nothing.
    /// </summary>
    internal static unsafe void ahsc(std.akj* _Alval, std.aki._Node* _Pdest) {
        ahsf(_Alval, _Pdest);
    }
    /// <summary>
    /// Returns p; the other allocator s is not read.
    /// </summary>
    internal static unsafe std.akj* ahsd(std.akj* p, std.ake* s) {
        return p;
    }
    internal static unsafe void ahsf(std.akj* p, std.aki._Node* _Ptr) {
        ahsi(_Ptr);
    }
    internal static unsafe dsAr21.ArConstantBaseObject** ahsg(dsAr21.ArConstantBaseObject** _Arg) {
        dsAr21.ArConstantBaseObject** p = _Arg;
        return p;
    }
    internal static unsafe void ahsi(std.aki._Node* _Ptr) {
    }
    /// <summary>
    /// Replaces the stored node address with the 64-bit value read through the pointer that ahrt
    /// returns for it.
    /// </summary>
    internal static unsafe std.akb* ahsj(std.akb* p) {
        *(long*)p = *(long*)ahrt(*(long*)p);
        std.akb* s = p;
        return s;
    }
    /// <summary>
    /// Returns the same fixed maximum as agyt: the constant is positive, so the 1 fallback never
    /// applies.
    /// </summary>
    internal static unsafe ulong ahsn(std.ake* p) {
        ulong s = 2305843009213693951ul;
        ulong ar;
        if (0ul < s) {
            ar = s;
        } else {
            ar = 1ul;
        }
        ulong t = ar;
        return t;
    }
    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal static unsafe dsAr21.ArConstantBaseObject** ahsp(dsAr21.ArConstantBaseObject** _Val) {
        dsAr21.ArConstantBaseObject** p = _Val;
        return p;
    }
    /// <summary>
    /// Forwards construction to ahsr, passing _Src unchanged through ahsg.
    /// </summary>
    internal static unsafe void ahsq(std.ake* _Alval, dsAr21.ArConstantBaseObject** _Pdest, dsAr21.ArConstantBaseObject** _Src) {
        ahsr(_Alval, _Pdest, ahsg(_Src));
    }
    /// <summary>
    /// The initial true is always overwritten, so the result is exactly what ahtm returns for the
    /// parent, the target handle and the output slot.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ahtl(dsAr21.ArConstantBaseObject* param_Parent, uint param_TargetObject, dsAr21.ArConstantBaseObject** param_ReturnValue) {
        bool p = true;
        p = ahtm(param_Parent, param_TargetObject, param_ReturnValue);
        bool s = p;
        return s;
    }
    /// <summary>
    /// Replaces the export strategy pointer held in xiv with the one given; the previous pointer is
    /// simply overwritten.
    /// </summary>
    internal static unsafe void ahvn(DdCTranslatorExportStrategy* pExportStrategy) {
        xiv = pExportStrategy;
    }
    /// <summary>
    /// ahwe and ahwf always return false and never write to their string argument, so callers
    /// receive no value through rInternalBehavior or rClientServerInterface.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ahwe(dsAr21.DdCArAutosarBase4DS* p, ATL.bs* rInternalBehavior) {
        bool s = false;
        return s;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ahwf(dsAr21.DdCArAutosarBase4DS* p, ATL.bs* rClientServerInterface) {
        bool s = false;
        return s;
    }
    /// <summary>
    /// Always returns 0, whatever handle is passed.
    /// </summary>
    internal static unsafe ushort ahwg(dsAr21.DdCArAutosarBase4DS* p, uint param_hdObject) {
        ushort s = 0;
        return s;
    }
    /// <summary>
    /// Lookup-and-store setter in the same pattern as ahck; aige through ailc do the same for
    /// constants, component types, behaviors, implementations, dimensions, units, compu methods,
    /// errors, interfaces and record layouts.
    /// </summary>
    internal static unsafe void aifw(alv* p, uint key, dsAr21.ArCalPrmElementPrototype* newValue) {
        *(dsAr21.ArCalPrmElementPrototype**)aifv(p, key) = newValue;
    }
    internal static unsafe void aige(alw* p, uint key, dsAr21.ArConstantSpecification* newValue) {
        *(dsAr21.ArConstantSpecification**)aigd(p, key) = newValue;
    }
    internal static unsafe void aigo(alx* p, uint key, dsAr21.ArComponentType* newValue) {
        *(dsAr21.ArComponentType**)aign(p, key) = newValue;
    }
    internal static unsafe void aigy(aly* p, uint key, dsAr21.ArInternalBehavior* newValue) {
        *(dsAr21.ArInternalBehavior**)aigx(p, key) = newValue;
    }
    internal static unsafe void aihi(alz* p, uint key, dsAr21.ArImplementation* newValue) {
        *(dsAr21.ArImplementation**)aihh(p, key) = newValue;
    }
    internal static unsafe void aihs(ama* p, uint key, dsAr21.ArPhysicalDimension* newValue) {
        *(dsAr21.ArPhysicalDimension**)aihr(p, key) = newValue;
    }
    internal static unsafe void aiic(amb* p, uint key, dsAr21.ArSwUnit* newValue) {
        *(dsAr21.ArSwUnit**)aiib(p, key) = newValue;
    }
    internal static unsafe void aiim(amc* p, uint key, dsAr21.ArCompuMethod* newValue) {
        *(dsAr21.ArCompuMethod**)aiil(p, key) = newValue;
    }
    internal static unsafe void aiiw(amd* p, uint key, dsAr21.ArApplicationError* newValue) {
        *(dsAr21.ArApplicationError**)aiiv(p, key) = newValue;
    }
    internal static unsafe void aije(ame* p, uint key, dsAr21.ArCalPrmInterface* newValue) {
        *(dsAr21.ArCalPrmInterface**)aijd(p, key) = newValue;
    }
    internal static unsafe void aijo(amf* p, uint key, dsAr21.ArModeDeclarationGroup* newValue) {
        *(dsAr21.ArModeDeclarationGroup**)aijn(p, key) = newValue;
    }
    internal static unsafe void aijy(amg* p, uint key, dsAr21.ArClientServerInterface* newValue) {
        *(dsAr21.ArClientServerInterface**)aijx(p, key) = newValue;
    }
    internal static unsafe void aiki(amh* p, uint key, dsAr21.ArSenderReceiverInterface* newValue) {
        *(dsAr21.ArSenderReceiverInterface**)aikh(p, key) = newValue;
    }
    internal static unsafe void aiks(ami* p, uint key, dsAr21.ArModeSwitchInterface* newValue) {
        *(dsAr21.ArModeSwitchInterface**)aikr(p, key) = newValue;
    }
    internal static unsafe void ailc(amj* p, uint key, dsAr21.ArSwRecordLayout* newValue) {
        *(dsAr21.ArSwRecordLayout**)ailb(p, key) = newValue;
    }
    /// <summary>
    /// Writes key into the entry's pair through aipu and returns the entry; aipg through aipt do
    /// the same for each of their map types.
    /// </summary>
    internal static unsafe alv.CAssoc* aipf(alv.CAssoc* p, uint key) {
        aipu((alv.CPair*)p, key);
        return p;
    }
    internal static unsafe alw.CAssoc* aipg(alw.CAssoc* p, uint key) {
        aipv((alw.CPair*)p, key);
        return p;
    }
    internal static unsafe alx.CAssoc* aiph(alx.CAssoc* p, uint key) {
        aipw((alx.CPair*)p, key);
        return p;
    }
    internal static unsafe aly.CAssoc* aipi(aly.CAssoc* p, uint key) {
        aipx((aly.CPair*)p, key);
        return p;
    }
    internal static unsafe alz.CAssoc* aipj(alz.CAssoc* p, uint key) {
        aipy((alz.CPair*)p, key);
        return p;
    }
    internal static unsafe ama.CAssoc* aipk(ama.CAssoc* p, uint key) {
        aipz((ama.CPair*)p, key);
        return p;
    }
    internal static unsafe amb.CAssoc* aipl(amb.CAssoc* p, uint key) {
        aiqa((amb.CPair*)p, key);
        return p;
    }
    internal static unsafe amc.CAssoc* aipm(amc.CAssoc* p, uint key) {
        aiqb((amc.CPair*)p, key);
        return p;
    }
    internal static unsafe amd.CAssoc* aipn(amd.CAssoc* p, uint key) {
        aiqc((amd.CPair*)p, key);
        return p;
    }
    internal static unsafe ame.CAssoc* aipo(ame.CAssoc* p, uint key) {
        aiqd((ame.CPair*)p, key);
        return p;
    }
    internal static unsafe amf.CAssoc* aipp(amf.CAssoc* p, uint key) {
        aiqe((amf.CPair*)p, key);
        return p;
    }
    internal static unsafe amg.CAssoc* aipq(amg.CAssoc* p, uint key) {
        aiqf((amg.CPair*)p, key);
        return p;
    }
    internal static unsafe amh.CAssoc* aipr(amh.CAssoc* p, uint key) {
        aiqg((amh.CPair*)p, key);
        return p;
    }
    internal static unsafe ami.CAssoc* aips(ami.CAssoc* p, uint key) {
        aiqh((ami.CPair*)p, key);
        return p;
    }
    internal static unsafe amj.CAssoc* aipt(amj.CAssoc* p, uint key) {
        aiqi((amj.CPair*)p, key);
        return p;
    }
    /// <summary>
    /// Stores the key bits in the pair's first 4 bytes, reinterpreted as an int, just as ahgb does.
    /// </summary>
    internal static unsafe alv.CPair* aipu(alv.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe alw.CPair* aipv(alw.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe alx.CPair* aipw(alx.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe aly.CPair* aipx(aly.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe alz.CPair* aipy(alz.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ama.CPair* aipz(ama.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe amb.CPair* aiqa(amb.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe amc.CPair* aiqb(amc.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe amd.CPair* aiqc(amd.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ame.CPair* aiqd(ame.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe amf.CPair* aiqe(amf.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe amg.CPair* aiqf(amg.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe amh.CPair* aiqg(amh.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe ami.CPair* aiqh(ami.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    internal static unsafe amj.CPair* aiqi(amj.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    /// <summary>
    /// Stores newValue in the slot that aiua returns for key.
    /// </summary>
    internal static unsafe void aitl(alo* p, uint key, dsAr21.ArTypeBaseObject* newValue) {
        *(dsAr21.ArTypeBaseObject**)aiua(p, key) = newValue;
    }
    /// <summary>
    /// Here the mapped value is itself a uint, written bit-for-bit as an int into the slot that
    /// aitt returns.
    /// </summary>
    internal static unsafe void aitu(alp* p, uint key, uint newValue) {
        *(int*)aitt(p, key) = (int)newValue;
    }
    /// <summary>
    /// Initializes an alp entry by writing key through aiui.
    /// </summary>
    internal static unsafe alp.CAssoc* aiuh(alp.CAssoc* p, uint key) {
        aiui((alp.CPair*)p, key);
        return p;
    }
    internal static unsafe alp.CPair* aiui(alp.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    /// <summary>
    /// Initializes an alo entry by writing key through aium.
    /// </summary>
    internal static unsafe alo.CAssoc* aiul(alo.CAssoc* p, uint key) {
        aium((alo.CPair*)p, key);
        return p;
    }
    internal static unsafe alo.CPair* aium(alo.CPair* p, uint keyval) {
        *(int*)p = (int)keyval;
        return p;
    }
    /// <summary>
    /// Returns true when a proxy pointer is held in zcj, so callers can test for one before using
    /// aivt or aiwa.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aivs() {
        int s;
        if (zcj != null) {
            s = 1;
        } else {
            s = 0;
        }
        bool p = s != 0;
        return p;
    }
    /// <summary>
    /// Returns the held proxy pointer, which is null until something sets zcj.
    /// </summary>
    internal static unsafe DdCDdProxy* aivt() {
        DdCDdProxy* p = zcj;
        return p;
    }
    /// <summary>
    /// Passes the current proxy pointer from aivt to aixh and returns its result.
    /// </summary>
    internal static unsafe uint aiwa() {
        uint p = aixh(aivt());
        return p;
    }
    /// <summary>
    /// Copies s into p through the common object copy abvw and returns p.
    /// </summary>
    internal static unsafe dsddapi.DSCDDAnnotation* aiyl(dsddapi.DSCDDAnnotation* p, dsddapi.DSCDDAnnotation* s) {
        abvw((dsddapi.DSCDDObject*)p, (dsddapi.DSCDDObject*)s);
        dsddapi.DSCDDAnnotation* t = p;
        return t;
    }
    /// <summary>
    /// Handles are compared by value only and the iterator p plays no part, so any two equal
    /// handles give true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aiyu(DdCDdTreeIterator* p, uint hdObject1, uint hdObject2) {
        bool s;
        if (hdObject1 != hdObject2) {
            s = false;
        } else {
            s = true;
        }
        return s;
    }
    /// <summary>
    /// Initializes the underlying container by calling zrf with the fixed value 10, then returns p.
    /// </summary>
    internal static unsafe DdCDDHandleStack* aiyv(DdCDDHandleStack* p) {
        zrf((df*)p, 10L);
        return p;
    }
    /// <summary>
    /// Forwards cleanup of the underlying container to zrj.
    /// </summary>
    internal static unsafe void aiyw(DdCDDHandleStack* p) {
        zrj((df*)p);
    }
    /// <summary>
    /// Passes hdObject to zru for the underlying container.
    /// </summary>
    internal static unsafe void aiyx(DdCDDHandleStack* p, uint hdObject) {
        zru((df*)p, hdObject);
    }
    /// <summary>
    /// Returns aizd's value only when afsa reports 0; any nonzero afsa result makes it return
    /// uint.MaxValue. That sentinel cannot be told apart from a real value equal to uint.MaxValue.
    /// </summary>
    internal static unsafe uint aiyy(DdCDDHandleStack* p) {
        uint s;
        if (afsa((df*)p) == 0) {
            s = aizd((df*)p);
        } else {
            s = uint.MaxValue;
        }
        return s;
    }
    /// <summary>
    /// Uses the same guard as aiyy, but reads the int at the address aizc returns and reinterprets
    /// it as a uint, so a stored -1 also comes back as uint.MaxValue.
    /// </summary>
    internal static unsafe uint aiyz(DdCDDHandleStack* p) {
        uint s;
        if (afsa((df*)p) == 0) {
            s = (uint)(*(int*)aizc((df*)p));
        } else {
            s = uint.MaxValue;
        }
        return s;
    }
    /// <summary>
    /// Exposes afsa's result unchanged; aiyy and aiyz return a real value only when this is 0.
    /// </summary>
    internal static unsafe int aiza(DdCDDHandleStack* p) {
        int s = afsa((df*)p);
        return s;
    }
    /// <summary>
    /// Forwards to zrv.
    /// </summary>
    internal static unsafe void aizb(DdCDDHandleStack* p) {
        zrv((df*)p);
    }
    /// <summary>
    /// Builds a managed string from the null-terminated characters that ajcn returns for csPath.
    /// File.Exists returns false rather than throwing for empty or invalid paths, and it also
    /// returns false for a directory.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aizm(ATL.bs* csPath) {
        bool p = System.IO.File.Exists(new string(ajcn((ATL.bt*)csPath)));
        return p;
    }
    /// <summary>
    /// Checks that the folder a path points into exists. If the path has no file-name part because
    /// it ends in a separator, as in "C:\\out\\", the whole path is tested; otherwise its parent is
    /// tested, so "C:\\out\\a.txt" tests "C:\\out". A bare "a.txt" has an empty directory name and
    /// a root path gives null, and aizo counts both as true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aizn(ATL.bs* csPath) {
        string p = null;
        bool s;
        string t;
        string ar = null;
        t = null;
        s = false;
        p = new string(ajcn((ATL.bt*)csPath));
        ar = System.IO.Path.GetFileName(p);
        if (string.IsNullOrEmpty(ar)) {
            s = aizo(p);
        } else {
            t = System.IO.Path.GetDirectoryName(p);
            s = aizo(t);
        }
        bool @as = s;
        return @as;
    }
    /// <summary>
    /// Converts the native string the same way aizm does, then defers to the string overload.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aizo(ATL.bs* csPath) {
        string p = null;
        p = new string(ajcn((ATL.bt*)csPath));
        bool s = aizo(p);
        return s;
    }
    /// <summary>
    /// Null or empty counts as existing, so a path with no directory part is accepted; otherwise
    /// Directory.Exists decides, and it returns false for a file or for a path that cannot be
    /// accessed.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool aizo(string path) {
        bool p = false;
        if (string.IsNullOrEmpty(path)) {
            p = true;
        } else if (System.IO.Directory.Exists(path)) {
            p = true;
        } else {
            p = false;
        }
        bool s = p;
        return s;
    }
    /// <summary>
    /// Calls RawDllMain with reason 1 and zero for the other two arguments when this object is
    /// constructed; aizv makes the matching call with reason 0.
    /// </summary>
    internal static unsafe PostRawDllMain* aizt(PostRawDllMain* p) {
        RawDllMain(0L, 1u, 0L);
        return p;
    }
    internal static unsafe void aizv() {
        RawDllMain(0L, 0u, 0L);
    }
    /// <summary>
    /// Returns true when __native_dllmain_reason is still uint.MaxValue, or when
    /// __native_vcclrit_reason has been set to anything other than uint.MaxValue. Otherwise it is
    /// true only for a DllMain reason other than 1 and 0. For example, reason 1 with vcclrit unset
    /// gives false, and reason 2 gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool aizw() {
        int s;
        if (__native_dllmain_reason == uint.MaxValue) {
            s = 0;
        } else {
            s = 1;
        }
        if ((byte)s == 0) {
            return true;
        }
        int t;
        if (__native_vcclrit_reason == uint.MaxValue) {
            t = 0;
        } else {
            t = 1;
        }
        if ((byte)t != 0) {
            return true;
        }
        int p;
        if ((byte)(__native_dllmain_reason == 1u ? 1 : 0) == 0 && (byte)(__native_dllmain_reason == 0u ? 1 : 0) == 0) {
            p = 1;
        } else {
            p = 0;
        }
        return (byte)p != 0;
    }
    /// <summary>
    /// Always throws, wrapping both the first exception and the one raised after it, so this method
    /// never returns normally.
    /// </summary>
    internal static void aizx(System.Exception innerException, System.Exception nestedException) {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    /// <summary>
    /// Adds handler to the module uninitializer through AddHandler.
    /// </summary>
    internal static void aizy(System.EventHandler handler) {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    /// <summary>
    /// Keeps a boxed int alive for the garbage collector and returns 0; cookie is never read, so
    /// the result never depends on the input.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe int ajac(void* cookie) {
        System.GC.KeepAlive((object)int.MaxValue);
        return 0;
    }
    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true when ajad() holds and zgh is false,
    /// or when ajae() holds, zgk is false and __native_startup_state is 0. For example, ajad()
    /// false, ajae() true, zgk false and state 0 give true.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ajaf() {
        int p;
        if (ajad() && !zgh || ajae() && !zgk && (int)__native_startup_state == 0) {
            p = 1;
        } else {
            p = 0;
        }
        return (byte)p != 0;
    }
    /// <summary>
    /// ajah through ajan each reset one static to zero, false or a default Progress.State; none of
    /// them touches another's field, so they can run in any order.
    /// </summary>
    internal static void ajah() {
        zgf = 0;
    }
    internal static void ajai() {
        zgd = 0;
    }
    internal static void ajaj() {
        zfu = false;
    }
    internal static void ajak() {
        zfs = default(b.Progress.State);
    }
    internal static void ajal() {
        zga = default(b.Progress.State);
    }
    internal static void ajam() {
        zgi = default(b.Progress.State);
    }
    internal static void ajan() {
        zfx = default(b.Progress.State);
    }
}
