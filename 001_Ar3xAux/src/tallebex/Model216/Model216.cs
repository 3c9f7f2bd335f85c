internal partial class Module1 {
    
    /// <summary>
    /// Returns true only when ajdq, given str1 and the converted form of str2 from ajcn, reports
    /// zero; any nonzero result, whatever its sign, gives false.
    /// </summary>
    internal static unsafe bool zuz(ATL.bs* str1, ATL.bs* str2) {
        int s;
        if (ajdq(str1, ajcn(((ATL.bt*)(str2)))) == 0) {
            s = 1;
        }
        else {
            s = 0;
        }
        bool p = (s != 0);
        return p;
    }
    
    internal static unsafe bool zys(bu* p, int @null) {
        if ((@null != 0)) {
            _com_issue_error(-2147467261);
        }
        int t;
        if ((*((long*)(p)) == 0)) {
            t = 1;
        }
        else {
            t = 0;
        }
        bool s = (t != 0);
        return s;
    }
    
    /// <summary>
    /// Passes through the pointer from zzk unchanged.
    /// </summary>
    internal static unsafe _GUID* zyy() {
        _GUID* p = zzk();
        return p;
    }
    
    internal static unsafe void zzc(std.ci* p) {
        zyn(p);
    }
    
    internal static unsafe std.cw* zzf(std.cw* p) {
        return p;
    }
    
    /// <summary>
    /// Two-argument overload that ignores s and hands back p untouched, so assigning from s copies
    /// nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.cw* zzf(std.cw* p, std.cw* s) {
        return p;
    }
    
    internal static unsafe void zzg(std.iz* p) {
        zzm(p);
    }
    
    internal static unsafe std.ja* zzj(std.ja* p) {
        return p;
    }
    
    /// <summary>
    /// Like the other two-argument pass-through, s is ignored and p is returned unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std.ja* zzj(std.ja* p, std.ja* s) {
        return p;
    }
    
    /// <summary>
    /// Reinterprets the node address as a pointer to its own first pointer-sized field, so no
    /// offset is added.
    /// </summary>
    internal static unsafe std.jc._Node** zzn(std.jc._Node* _Pnode) {
        std.jc._Node** p = ((std.jc._Node**)(_Pnode));
        return p;
    }
    
    /// <summary>
    /// Frees the node with delete; the count argument is ignored, so one call frees one node no
    /// matter how many were requested.
    /// </summary>
    internal static unsafe void zzq(std.jd* p, std.jc._Node* _Ptr, ulong __unnamed001) {
        delete(((void*)(_Ptr)));
    }
    
    /// <summary>
    /// Obtains storage for _Count nodes from zzy, with 0 as its second argument.
    /// </summary>
    internal static unsafe std.jc._Node* zzr(std.jd* p, ulong _Count) {
        std.jc._Node* s = zzy(_Count, 0);
        return s;
    }
    
    internal static unsafe void zzu(std.cv* _Alval, std.cr._Node* _Pdest) {
        zzz(_Alval, _Pdest);
    }
    
    internal static unsafe std.cv* zzv(std.cv* p, std.cw* s) {
        return p;
    }
    
    internal static unsafe void zzw(std.jd* _Alval, std.jc._Node* _Pdest) {
        aaaa(_Alval, _Pdest);
    }
    
    internal static unsafe std.jd* zzx(std.jd* p, std.ja* s) {
        return p;
    }
    
    /// <summary>
    /// Copies the raw 64-bit value from cp into p, then runs zzb on p; zzb runs after the copy, so
    /// it sees the new value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe ca* zyh(ca* p, ca* cp) {
        *((long*)(p)) = *((long*)(cp));
        zzb(p);
        return p;
    }
    
    /// <summary>
    /// Ignores the first argument and forwards only the node to aaad.
    /// </summary>
    internal static unsafe void zzz(std.cv* p, std.cr._Node* _Ptr) {
        aaad(_Ptr);
    }
    
    internal static unsafe void aaaa(std.jd* p, std.jc._Node* _Ptr) {
        aaae(_Ptr);
    }
    
    /// <summary>
    /// Both pointers must be non-null, otherwise AfxThrowInvalidArgException is raised before any
    /// comparison; equal strings under zuz give 1, others 0.
    /// </summary>
    internal static unsafe int aaab(ATL.bs* pElement1, ATL.bs* pElement2) {
        int p;
        if (((pElement1 != null) 
                    && (pElement2 != null))) {
            p = 1;
        }
        else {
            p = 0;
        }
        int s;
        int t = p;
        if ((t == 0)) {
            AfxThrowInvalidArgException();
        }
        if (zuz(pElement1, pElement2)) {
            s = 1;
        }
        else {
            s = 0;
        }
        return s;
    }
    
    /// <summary>
    /// Runs the node teardown with flags 0, so aaaf cleans up but never frees the node's memory.
    /// </summary>
    internal static unsafe void aaad(std.cr._Node* _Ptr) {
        aaaf(_Ptr, ((uint)(0)));
    }
    
    internal static unsafe void aaae(std.jc._Node* _Ptr) {
        aaag(_Ptr, ((uint)(0)));
    }
    
    /// <summary>
    /// Teardown pattern: aaah runs first, then bit 0 of s decides whether the memory is also
    /// released; s = 1 frees it, s = 0 or 2 only cleans up. The original address is returned in
    /// both cases.
    /// </summary>
    internal static unsafe void* aaaf(std.cr._Node* p, uint s) {
        aaah(p);
        if (((s & 1) != 0)) {
            delete(((void*)(p)));
        }
        void* t = ((void*)(p));
        return t;
    }
    
    /// <summary>
    /// Same flag rule as aaaf: cleanup through aaai always, delete only when (s &amp; 1) is
    /// nonzero.
    /// </summary>
    internal static unsafe void* aaag(std.jc._Node* p, uint s) {
        aaai(p);
        if (((s & 1) != 0)) {
            delete(((void*)(p)));
        }
        void* t = ((void*)(p));
        return t;
    }
    
    internal static unsafe void aaaj(ATL.je* p) {
        zim(((bu*)(p)));
    }
    
    internal static unsafe _GUID* aaak() {
        _GUID* p = aaao();
        return p;
    }
    
    /// <summary>
    /// zja runs on p before the stored pointer is replaced, so it acts on the previous value;
    /// pInterface is then written raw into the first 8 bytes.
    /// </summary>
    internal static unsafe void aaal(bu* p, MSXML2.IXMLDOMNode* pInterface) {
        zja(p);
        *((long*)(p)) = ((long)(pInterface));
    }
    
    /// <summary>
    /// Dereferences the stored pointer only after checking it: a zero value raises COM error
    /// -2147467261, so a null element pointer is never returned.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMElement* aaam(ca* p) {
        if ((*((long*)(p)) == 0)) {
            _com_issue_error(-2147467261);
        }
        MSXML2.IXMLDOMElement* s = ((MSXML2.IXMLDOMElement*)(*((long*)(p))));
        return s;
    }
    
    internal static unsafe bool aaan(ca* p, int @null) {
        int t;
        if (!aaap(p, @null)) {
            t = 1;
        }
        else {
            t = 0;
        }
        bool s = (t != 0);
        return s;
    }
    
    internal static unsafe bool aaap(ca* p, int @null) {
        if ((@null != 0)) {
            _com_issue_error(-2147467261);
        }
        int t;
        if ((*((long*)(p)) == 0)) {
            t = 1;
        }
        else {
            t = 0;
        }
        bool s = (t != 0);
        return s;
    }
    
    /// <summary>
    /// Reinterprets the value of cds as this pointer type without any check.
    /// </summary>
    internal static unsafe DdCImpPackageServer* aaav() {
        DdCImpPackageServer* p = ((DdCImpPackageServer*)(cds));
        return p;
    }
    
    /// <summary>
    /// Frees the buffer whose address sits at the start of p, and skips a zero address; the stored
    /// address is left as it was afterwards.
    /// </summary>
    internal static unsafe void aaei(dsddapi.jx* p) {
        if ((((dsddapi.DSLongList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    internal static unsafe void aaej(dsddapi.jy* p) {
        if ((((dsddapi.DSAssertionList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    internal static unsafe void aaek(dsddapi.jz* p) {
        if ((((dsddapi.DSIpduMappingList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    internal static unsafe void aael(dsddapi.ka* p) {
        if ((((dsddapi.DSParameterMappingList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    internal static unsafe void aaem(dsddapi.kb* p) {
        if ((((dsddapi.DSSignalMappingList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    /// <summary>
    /// Same free-if-non-null rule as the other list releases above, here for the property list
    /// element buffer.
    /// </summary>
    internal static unsafe void aaen(dsddapi.kc* p) {
        if ((((dsddapi.DSPropertyList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    internal static unsafe void aaeo(dsddapi.kd* p) {
        if ((((dsddapi.DSNamedValueList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    /// <summary>
    /// Cleans up an association by treating it as its key/value pair; the pair's cleanup calls ajbv
    /// on the leading string member.
    /// </summary>
    internal static unsafe void aahw(ke.CAssoc* p) {
        aaij(((ke.CPair*)(p)));
    }
    
    internal static unsafe void aahy(kf.CAssoc* p) {
        aaik(((kf.CPair*)(p)));
    }
    
    internal static unsafe void aaia(kg.CAssoc* p) {
        aail(((kg.CPair*)(p)));
    }
    
    internal static unsafe void aaic(kh.CAssoc* p) {
        aaim(((kh.CPair*)(p)));
    }
    
    internal static unsafe void aaie(ki.CAssoc* p) {
        aain(((ki.CPair*)(p)));
    }
    
    internal static unsafe void aaig(kj.CAssoc* p) {
        aaio(((kj.CPair*)(p)));
    }
    
    internal static unsafe void aaii(kk.CAssoc* p) {
        aaip(((kk.CPair*)(p)));
    }
    
    /// <summary>
    /// Each of these pair cleanups reinterprets the pair's start as the string object and calls
    /// ajbv on it, so the key must be the pair's first member.
    /// </summary>
    internal static unsafe void aaij(ke.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    internal static unsafe void aaik(kf.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    internal static unsafe void aail(kg.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    internal static unsafe void aaim(kh.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    internal static unsafe void aain(ki.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    internal static unsafe void aaio(kj.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    internal static unsafe void aaip(kk.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    /// <summary>
    /// Accepts every element: both arguments are ignored and the result is always true; the same
    /// holds for the six similar functions that follow.
    /// </summary>
    internal static unsafe bool aais(dsddapi.kl* p, dsddapi.DSCDDInterfaceGroup* s) {
        bool t = true;
        return t;
    }
    
    internal static unsafe bool aaiv(dsddapi.km* p, dsddapi.DSCDDModeDeclarationGroupGroup* s) {
        bool t = true;
        return t;
    }
    
    internal static unsafe bool aaiy(dsddapi.kn* p, dsddapi.DSCDDScalingGroup* s) {
        bool t = true;
        return t;
    }
    
    internal static unsafe bool aajb(dsddapi.ko* p, dsddapi.DSCDDSoftwareComponentGroup* s) {
        bool t = true;
        return t;
    }
    
    internal static unsafe bool aaje(dsddapi.kp* p, dsddapi.DSCDDSwRecordLayoutGroup* s) {
        bool t = true;
        return t;
    }
    
    internal static unsafe bool aajh(dsddapi.kq* p, dsddapi.DSCDDTypedefGroup* s) {
        bool t = true;
        return t;
    }
    
    internal static unsafe bool aajk(dsddapi.kr* p, dsddapi.DSCDDVariableGroup* s) {
        bool t = true;
        return t;
    }
    
    /// <summary>
    /// Looks up or creates the slot for key through aajm and writes newValue's address into it,
    /// replacing any earlier pointer without releasing it.
    /// </summary>
    internal static unsafe void aajn(hw* p, uint key, hx* newValue) {
        *((long*)(aajm(p, key))) = ((long)(newValue));
    }
    
    /// <summary>
    /// String-keyed variant of the same slot store: aaew yields the slot for key and the new
    /// pointer overwrites it.
    /// </summary>
    internal static unsafe void aajv(ke* p, char* key, dsddapi.DSCDDInterfaceGroup* newValue) {
        *((long*)(aaew(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aaka(kf* p, char* key, dsddapi.DSCDDModeDeclarationGroupGroup* newValue) {
        *((long*)(aafd(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aakf(kg* p, char* key, dsddapi.DSCDDScalingGroup* newValue) {
        *((long*)(aafk(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aakk(kh* p, char* key, dsddapi.DSCDDSoftwareComponentGroup* newValue) {
        *((long*)(aafr(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aakp(ki* p, char* key, dsddapi.DSCDDSwRecordLayoutGroup* newValue) {
        *((long*)(aafy(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aaku(kj* p, char* key, dsddapi.DSCDDTypedefGroup* newValue) {
        *((long*)(aagf(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aakz(kk* p, char* key, dsddapi.DSCDDVariableGroup* newValue) {
        *((long*)(aagm(p, key))) = ((long)(newValue));
    }
    
    /// <summary>
    /// Initializes the key of a new association by calling aamh on the pair at its start, and
    /// returns the same pointer so calls can chain.
    /// </summary>
    internal static unsafe ke.CAssoc* aama(ke.CAssoc* p, char* key) {
        aamh(((ke.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe kf.CAssoc* aamb(kf.CAssoc* p, char* key) {
        aami(((kf.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe kg.CAssoc* aamc(kg.CAssoc* p, char* key) {
        aamj(((kg.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe kh.CAssoc* aamd(kh.CAssoc* p, char* key) {
        aamk(((kh.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe ki.CAssoc* aame(ki.CAssoc* p, char* key) {
        aaml(((ki.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe kj.CAssoc* aamf(kj.CAssoc* p, char* key) {
        aamm(((kj.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe kk.CAssoc* aamg(kk.CAssoc* p, char* key) {
        aamn(((kk.CPair*)(p)), key);
        return p;
    }
    
    /// <summary>
    /// Sets the pair's leading string from keyval through ajbu; the pair is returned unchanged in
    /// address.
    /// </summary>
    internal static unsafe ke.CPair* aamh(ke.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    internal static unsafe kf.CPair* aami(kf.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    internal static unsafe kg.CPair* aamj(kg.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    internal static unsafe kh.CPair* aamk(kh.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    internal static unsafe ki.CPair* aaml(ki.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    internal static unsafe kj.CPair* aamm(kj.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    internal static unsafe kk.CPair* aamn(kk.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    /// <summary>
    /// Integer-keyed association setup; aanf writes the key into the first four bytes.
    /// </summary>
    internal static unsafe hw.CAssoc* aane(hw.CAssoc* p, uint key) {
        aanf(((hw.CPair*)(p)), key);
        return p;
    }
    
    /// <summary>
    /// The unsigned key is stored bit for bit as an int, so a key of 4294967295 is held as -1.
    /// </summary>
    internal static unsafe hw.CPair* aanf(hw.CPair* p, uint keyval) {
        *((int*)(p)) = ((int)(keyval));
        return p;
    }
    
    /// <summary>
    /// Raises AfxThrowInvalidArgException when either pointer is null; otherwise returns 1 when the
    /// two 32-bit values match and 0 otherwise.
    /// </summary>
    internal static unsafe int aang(uint* pElement1, uint* pElement2) {
        int p;
        if (((pElement1 != null) 
                    && (pElement2 != null))) {
            p = 1;
        }
        else {
            p = 0;
        }
        int s;
        int t = p;
        if ((t == 0)) {
            AfxThrowInvalidArgException();
        }
        int ar;
        if ((*((int*)(pElement1)) == *((int*)(pElement2)))) {
            ar = 1;
        }
        else {
            ar = 0;
        }
        s = ar;
        return s;
    }
    
    internal static unsafe void aanj(void* p) {
        DDAPIHeapFree(p);
    }
    
    /// <summary>
    /// True only when wErrorCode equals one of the seven listed codes; every other value, 0
    /// included, gives false.
    /// </summary>
    internal static bool aanr(ushort wErrorCode) {
        int p;
        if (((((((((5040 != wErrorCode) 
                        && (6023 != wErrorCode)) 
                        && (6273 != wErrorCode)) 
                        && (5056 != wErrorCode)) 
                        && (5057 != wErrorCode)) 
                        && (5054 != wErrorCode)) 
                        && (6272 != wErrorCode)))) {
            p = 0;
        }
        else {
            p = 1;
        }
        bool s = (p != 0);
        return s;
    }
    
    /// <summary>
    /// Both strings are converted by aaxh before the call to ajhb, and each buffer is freed only
    /// after ajhb returns, since it reads them; null results from aaxh are skipped when freeing.
    /// </summary>
    internal static unsafe void aanv(DdCMessageHandler* p, DDMsgType level, ushort errorCode, ATL.bs* szTitel, 
                ATL.bs* szMessage, sbyte* szFile, int iLine, uint hdHandle) {
        sbyte* s;
        sbyte* t = null;
        s = null;
        t = aaxh(szTitel);
        s = aaxh(szMessage);
        ajhb(hdHandle, level, errorCode, ((sbyte*)(t)), ((sbyte*)(s)), DDMsgObjectType.eObjCallback, szFile, iLine);
        if ((t != null)) {
            DDAPIHeapFree(((void*)(t)));
        }
        t = null;
        if ((s != null)) {
            DDAPIHeapFree(((void*)(s)));
        }
        s = null;
    }
    
    /// <summary>
    /// Releases the range list buffer when its stored address is non-zero.
    /// </summary>
    internal static unsafe void aaoj(dsddapi.pu* p) {
        if ((((dsddapi.DSRangeList.Element_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    internal static unsafe void aaou(dsddapi.dh* p) {
        if ((((dsddapi.DSReferenceList.ElementRefRef_t*)(*((long*)(p)))) != null)) {
            DDAPIHeapFree(((void*)(*((long*)(p)))));
        }
    }
    
    /// <summary>
    /// Gets the value slot for key from ajhg and assigns newValue to it through ajbw.
    /// </summary>
    internal static unsafe void aapn(CMapStringToString* p, char* key, char* newValue) {
        ajbw(ajhg(p, key), newValue);
    }
    
    /// <summary>
    /// Truncates the double at value toward zero into *ppValue, so 3.9 becomes 3; the return value
    /// is always 0.
    /// </summary>
    internal static unsafe ushort aaqb(uint* ppValue, void* value) {
        *((uint*)(ppValue)) = ((uint)(*((double*)(value))));
        ushort p = 0;
        return p;
    }
    
    /// <summary>
    /// Reads the version as an enum: aaqs feeds aarq, and aaqk extracts the enum from that result.
    /// </summary>
    internal static unsafe tagDdEAutosarVersion aaqt() {
        tagDdEAutosarVersion p = aaqk(aarq(aaqs()));
        return p;
    }
    
    /// <summary>
    /// Same chain as aaqt but finishes with aaql, which gives an integer rather than the enum.
    /// </summary>
    internal static unsafe int aaqu() {
        int p = aaql(aarq(aaqs()));
        return p;
    }
    
    /// <summary>
    /// Cleanup through aaqg always runs; delete follows only when bit 0 of s is set.
    /// </summary>
    internal static unsafe void* aarn(DdCArVersion* p, uint s) {
        aaqg(p);
        if (((s & 1) != 0)) {
            delete(((void*)(p)));
        }
        void* t = ((void*)(p));
        return t;
    }
    
    internal static unsafe bool aary(int @null, bu* p) {
        if ((@null != 0)) {
            _com_issue_error(-2147467261);
        }
        bool s = zxv(p, 0);
        return s;
    }
    
    /// <summary>
    /// Stores the version pointer into the slot aars returns for key, overwriting any earlier
    /// entry.
    /// </summary>
    internal static unsafe void aasa(de* p, char* key, DdCArVersion* newValue) {
        *((long*)(aars(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aasf(de.CAssoc* p) {
        aasg(((de.CPair*)(p)));
    }
    
    internal static unsafe void aasg(de.CPair* p) {
        ajbv(((ATL.bs*)(p)));
    }
    
    internal static unsafe de.CAssoc* aash(de.CAssoc* p, char* key) {
        aasi(((de.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe de.CPair* aasi(de.CPair* p, char* keyval) {
        ajbu(((ATL.bs*)(p)), keyval);
        return p;
    }
    
    /// <summary>
    /// Only rCalPrmAccessIRef, hdPort and hhCalPrmElement reach afuh; the status it returns is
    /// passed back unchanged.
    /// </summary>
    internal static unsafe ushort aasz(DdCTranslatorExportStrategy_Ar32* p, uint hdPort, uint hhCalPrmElement, dsAr21.ArTagAndValue* rCalPrmPrototype, dsAr21.ArCalPrmAccessIRef* rCalPrmAccessIRef) {
        ushort s = 0;
        s = afuh(rCalPrmAccessIRef, hdPort, hhCalPrmElement);
        ushort t = s;
        return t;
    }
    
    /// <summary>
    /// true &amp; x equals x, so the result is exactly what afui returns.
    /// </summary>
    internal static unsafe bool aata(DdCTranslatorExportStrategy_Ar32* p, dsAr21.ArTagAndValue* rCalPrmPrototype, dsAr21.ArCalPrmAccessIRef* rCalPrmAccessIRef, DdCDomDocumentBuilder* pDomBuilder) {
        bool s = true;
        s = (s & afui(rCalPrmAccessIRef, pDomBuilder));
        bool t = s;
        return t;
    }
    
    /// <summary>
    /// Does nothing and reports success.
    /// </summary>
    internal static unsafe bool aatb(DdCTranslatorExportStrategy_Ar32* p, dsAr21.ArMeasurable* rMeasurable, DdCDomDocumentBuilder* pDomBuilder) {
        bool s = true;
        return s;
    }
    
    internal static unsafe bool aatc(DdCTranslatorExportStrategy_Ar32* p, dsAr21.ArTagAndValue* rOccuurence, DdCDomDocumentBuilder* pDomBuilder) {
        bool s = true;
        return s;
    }
    
    /// <summary>
    /// Delegates to afut with the prototype reference and handle; the IRef argument is unused.
    /// </summary>
    internal static unsafe ushort aatd(DdCTranslatorExportStrategy_Ar32* p, uint hdDataElementHandle, dsAr21.ArDataElementIRef* rDataElementIRef, dsAr21.ArDataElementPrototypeRef* rDataElementPrototypeRef) {
        ushort s = 0;
        s = afut(rDataElementPrototypeRef, hdDataElementHandle);
        ushort t = s;
        return t;
    }
    
    internal static unsafe ushort aatf(DdCTranslatorExportStrategy_Ar32* p, uint hdOperationHandle, dsAr21.ArOperationIRef* rOperationIRef, dsAr21.ArOperationPrototypeRef* rOperationPrototypeRef) {
        ushort s = 0;
        s = afyb(rOperationPrototypeRef, hdOperationHandle);
        ushort t = s;
        return t;
    }
    
    /// <summary>
    /// Both ahgt calls always run, even when the first fails; any nonzero status from either turns
    /// the result false. With statuses 0 and 5, the result is false.
    /// </summary>
    internal static unsafe bool aatm(DdCTranslatorExportStrategy_Ar32* p, uint ClientPortHandle, uint NotificationPortRefHandle, dsAr21.ArTagAndValue* rNvramNotificationRef, dsAr21.ArTagAndValue* rNvramPortRef, dsAr21.ArRoleBasedPortAssignment* rRoleBasedRPortAssignment, dsAr21.ArRoleBasedPortAssignment* rRoleBasedPPortAssignment) {
        ushort s;
        bool t = true;
        s = 0;
        s = ahgt(rRoleBasedPPortAssignment, NotificationPortRefHandle);
        if ((0 != s)) {
            t = false;
        }
        s = ahgt(rRoleBasedRPortAssignment, ClientPortHandle);
        if ((0 != s)) {
            t = false;
        }
        bool ar = t;
        return ar;
    }
    
    /// <summary>
    /// Reads the list pointer out of localList and hands it with lstVariables to aaun.
    /// </summary>
    internal static unsafe void aatr(DdCTranslatorExportStrategy_Ar32* p, dsAr21.qe** localList, df* lstVariables) {
        aaun(((dsAr21.qe*)(*((long*)(localList)))), lstVariables);
    }
    
    /// <summary>
    /// Always false.
    /// </summary>
    internal static unsafe bool aats(DdCTranslatorExportStrategy_Ar32* p) {
        bool s = false;
        return s;
    }
    
    /// <summary>
    /// Acts only when the enum from aaqt is the 4.3.2 value and aaqu returns 2; then the value ajcj
    /// reads from the component is passed to znw. In every other case nothing happens.
    /// </summary>
    internal static unsafe void aaty(DdCTranslatorExportStrategy_Ar32* p, dsddapi.DSCDDSoftwareComponent* ddComponentObject, dsAr21.ArSymbolProps* rSymbolProps) {
        if (((aaqt() == tagDdEAutosarVersion.eAutosarEnumAutosar432) 
                    && (aaqu() == 2))) {
            znw(rSymbolProps, ajcj(((dsddapi.DSCDDObject*)(ddComponentObject))));
        }
    }
    
    /// <summary>
    /// Same version gate as aaty; under it, the value ajei reads from the runnable is handed to
    /// zii.
    /// </summary>
    internal static unsafe void aaua(DdCTranslatorExportStrategy_Ar32* p, dsddapi.DSCDDRunnable* ddRunnableObject, dsAr21.ArArguments* rArguments) {
        if (((aaqt() == tagDdEAutosarVersion.eAutosarEnumAutosar432) 
                    && (aaqu() == 2))) {
            zii(rArguments, ajei(((dsddapi.DSCDDObject*)(ddRunnableObject))));
        }
    }
    
    /// <summary>
    /// Under the same version gate, the result comes from zij; outside it, true is returned without
    /// touching the builder.
    /// </summary>
    internal static unsafe bool aaub(DdCTranslatorExportStrategy_Ar32* p, dsAr21.ArArguments* rArguments, DdCDomDocumentBuilder* pDomBuilder) {
        bool s;
        if (((aaqt() == tagDdEAutosarVersion.eAutosarEnumAutosar432) 
                    && (aaqu() == 2))) {
            s = zij(rArguments, pDomBuilder);
        }
        else {
            s = true;
        }
        return s;
    }
    
    /// <summary>
    /// Writes newValue into the slot for the integer key from aauv, replacing the old pointer.
    /// </summary>
    internal static unsafe void aauw(qh* p, uint key, dsAr21.ArLocalParameterInitValueAssignment* newValue) {
        *((long*)(aauv(p, key))) = ((long)(newValue));
    }
    
    internal static unsafe void aauz(qi* p, uint key, dsAr21.ArPortGroup* newValue) {
        *((long*)(aauy(p, key))) = ((long)(newValue));
    }
    
    /// <summary>
    /// Sets the association's integer key through aavm and returns the same pointer.
    /// </summary>
    internal static unsafe qh.CAssoc* aavk(qh.CAssoc* p, uint key) {
        aavm(((qh.CPair*)(p)), key);
        return p;
    }
    
    internal static unsafe qi.CAssoc* aavl(qi.CAssoc* p, uint key) {
        aavn(((qi.CPair*)(p)), key);
        return p;
    }
    
    /// <summary>
    /// Stores the unsigned key as a raw 32-bit int at the start of the pair.
    /// </summary>
    internal static unsafe qh.CPair* aavm(qh.CPair* p, uint keyval) {
        *((int*)(p)) = ((int)(keyval));
        return p;
    }
    
    internal static unsafe qi.CPair* aavn(qi.CPair* p, uint keyval) {
        *((int*)(p)) = ((int)(keyval));
        return p;
    }
    
    /// <summary>
    /// Only 0 and 80 return normally; 12 raises a memory exception, and 22, 34 and any other code
    /// raise an invalid-argument exception. A call returns its input only when no exception is
    /// raised.
    /// </summary>
    internal static int AfxCrtErrorCheck(int error) {
        int p = error;
        switch (p) {
            case 0:
            case 80:
                break;
            case 12:
                AfxThrowMemoryException();
                break;
            case 22:
            case 34:
                AfxThrowInvalidArgException();
                break;
            default:
                AfxThrowInvalidArgException();
                break;
        }
        int s = error;
        return s;
    }
    
    /// <summary>
    /// Any nonzero status from memcpy_s other than 80 becomes an exception through
    /// AfxCrtErrorCheck.
    /// </summary>
    internal static unsafe void aavo(void* _S1, ulong _S1max, void* _S2, ulong _N) {
        AfxCrtErrorCheck(memcpy_s(_S1, _S1max, _S2, _N));
    }
    
    /// <summary>
    /// Each of these import helpers ignores its first argument, starts from true and returns
    /// whatever the delegated call reports.
    /// </summary>
    internal static unsafe bool aavv(DdCTranslatorImportStrategy_Ar32* p, uint ddHandle, DdCDomNode* pNode) {
        bool s = true;
        s = abyw(ddHandle, pNode);
        bool t = s;
        return t;
    }
    
    internal static unsafe bool aavy(DdCTranslatorImportStrategy_Ar32* p, uint ddHandle, DdCDomNode* pNode) {
        bool s = true;
        s = abyy(ddHandle, pNode);
        bool t = s;
        return t;
    }
    
    internal static unsafe bool aawb(DdCTranslatorImportStrategy_Ar32* p, uint hdComSpecObject, DdCDomNode* pComSpecNode) {
        bool s = true;
        s = abzk(hdComSpecObject, pComSpecNode);
        bool t = s;
        return t;
    }
    
    internal static unsafe bool aawd(DdCTranslatorImportStrategy_Ar32* p, uint hdComSpecObject, DdCDomNode* pOperationPrototypeRefNode) {
        bool s = true;
        s = acal(hdComSpecObject, pOperationPrototypeRefNode);
        bool t = s;
        return t;
    }
    
    internal static unsafe bool aawf(DdCTranslatorImportStrategy_Ar32* p, ATL.bs* rPortName, uint ModeSwitchComSpecHandle, DdCDomNode* pModeGroupRefNode) {
        bool s = true;
        s = abzl(rPortName, ModeSwitchComSpecHandle, pModeGroupRefNode);
        bool t = s;
        return t;
    }
    
    /// <summary>
    /// Always false.
    /// </summary>
    internal static unsafe bool aawn(DdCTranslatorImportStrategy_Ar32* p) {
        bool s = false;
        return s;
    }
    
    /// <summary>
    /// Note the argument order: the string object goes first and the raw characters second; true
    /// only when ajdq returns zero.
    /// </summary>
    internal static unsafe bool zuz(char* psz1, ATL.bs* str2) {
        int s;
        if (ajdq(str2, psz1) == 0) {
            s = 1;
        }
        else {
            s = 0;
        }
        bool p = (s != 0);
        return p;
    }
    
    /// <summary>
    /// Returns the object unchanged; aaxg below does nothing.
    /// </summary>
    internal static unsafe DdCXml2DdSimple* aaxf(DdCXml2DdSimple* p) {
        return p;
    }
    
    internal static unsafe void aaxg(DdCXml2DdSimple* p) {
    }
    
    /// <summary>
    /// Tolerance of a whole unit: 2.0 and 2.9 count as equal (difference 0.9), while 2.0 and 3.0 do
    /// not (difference exactly 1).
    /// </summary>
    internal static bool aaxp(double f1, double f2) {
        int s;
        if ((fabs((f1 - f2)) < 1)) {
            s = 1;
        }
        else {
            s = 0;
        }
        bool p = (s != 0);
        return p;
    }
    
    /// <summary>
    /// Ignores both arguments and always succeeds.
    /// </summary>
    internal static unsafe bool aaxt(dsddapi.qw* p, DDPropertyStruct* s) {
        bool t = true;
        return t;
    }
    
    /// <summary>
    /// Saves the value ajei reads from DOB, cut to 32 bits, in the first field, then calls aaxv on
    /// p.
    /// </summary>
    internal static unsafe void aaxu(dsddapi.qv* p, dsddapi.DSCDDObject* DOB) {
        *((int*)(p)) = ((int)(ajei(DOB)));
        aaxv(p);
    }
    
    internal static unsafe void aaxx(std._Iterator_base12* p) {
    }
    
    /// <summary>
    /// Unsigned addition wraps on overflow, so a sum smaller than an addend shows it: 4294967295 +
    /// 2 wraps to 1, which is less than 2, so -2147024362 is returned and *puResult is left
    /// untouched.
    /// </summary>
    internal static unsafe int aaxz(uint uAugend, uint uAddend, uint* puResult) {
        int p;
        if (((uAugend + uAddend) < uAddend)) {
            p = -2147024362;
        }
        else {
            *((int*)(puResult)) = ((int)((uAugend + uAddend)));
            p = 0;
        }
        return p;
    }
    
    /// <summary>
    /// Multiplies in 64 bits so the product cannot wrap: 65536 × 65536 = 4294967296 exceeds
    /// 4294967295 and returns -2147024362; 65535 × 65537 = 4294967295 fits and is stored with
    /// status 0.
    /// </summary>
    internal static unsafe int aaya(uint uMultiplicand, uint uMultiplier, uint* puResult) {
        int p;
        ulong s = (((ulong)(uMultiplicand)) 
                    * ((ulong)(uMultiplier)));
        if ((s <= 4294967295)) {
            *puResult = ((uint)(s));
            p = 0;
        }
        else {
            p = -2147024362;
        }
        return p;
    }
    
    /// <summary>
    /// Assigning an object to itself is skipped, so zve never runs on the value about to be copied;
    /// otherwise zve runs on the old value, the data pointer is copied, and zht runs on the new
    /// one.
    /// </summary>
    internal static unsafe _bstr_t* aayb(_bstr_t* p, _bstr_t* s) {
        if ((((nint)(p)) != ((nint)(s)))) {
            zve(p);
            *((long*)(p)) = *((long*)(s));
            zht(p);
        }
        _bstr_t* t = p;
        return t;
    }
    
    /// <summary>
    /// A missing data block gives a null pointer; otherwise the first 8 bytes of what zvi returns
    /// are read as the character pointer.
    /// </summary>
    internal static unsafe char* aayf(_bstr_t* p) {
        long t;
        if ((*((long*)(p)) != 0)) {
            t = *((long*)(zvi(*((long*)(p)))));
        }
        else {
            t = 0;
        }
        char* s = ((char*)(t));
        return s;
    }
    
    /// <summary>
    /// Equality through aayk, so a missing string and an empty string count as equal.
    /// </summary>
    internal static unsafe bool aayh(_bstr_t* p, _bstr_t* str) {
        int t;
        if ((aayk(p, str) == 0)) {
            t = 1;
        }
        else {
            t = 0;
        }
        bool s = (t != 0);
        return s;
    }
    
    /// <summary>
    /// Inverse of aayh: true when aayk reports any difference.
    /// </summary>
    internal static unsafe bool aayi(_bstr_t* p, _bstr_t* str) {
        int t;
        if ((aayk(p, str) != 0)) {
            t = 1;
        }
        else {
            t = 0;
        }
        bool s = (t != 0);
        return s;
    }
    
    /// <summary>
    /// Length 0 when there is no data block, so empty and missing strings both report 0.
    /// </summary>
    internal static unsafe uint aayj(_bstr_t* p) {
        uint t;
        if ((*((long*)(p)) != 0)) {
            t = aayl(*((long*)(p)));
        }
        else {
            t = 0;
        }
        uint s = t;
        return s;
    }
    
    /// <summary>
    /// Three-way compare: identical pointers give 0, and a missing side equals an empty other side.
    /// Null against a length-3 string gives -1, a length-3 string against null gives 1, and two
    /// real strings are left to aaym.
    /// </summary>
    internal static unsafe int aayk(_bstr_t* p, _bstr_t* str) {
        int s;
        if ((*((long*)(p)) == *((long*)(str)))) {
            s = 0;
        }
        else if ((*((long*)(p)) == 0)) {
            if ((aayj(str) == 0)) {
                s = 0;
            }
            else {
                s = -1;
            }
        }
        else if ((*((long*)(str)) == 0)) {
            if ((aayj(p) == 0)) {
                s = 0;
            }
            else {
                s = 1;
            }
        }
        else {
            s = aaym(*((long*)(p)), *((long*)(str)));
        }
        return s;
    }
    
    /// <summary>
    /// Passes the stored string pointer to SysStringLen, and returns 0 when that pointer is zero.
    /// </summary>
    internal static unsafe uint aayl(_bstr_t.Data_t* p) {
        uint t;
        if ((*((long*)(p)) != 0)) {
            t = SysStringLen(*((long*)(p)));
        }
        else {
            t = 0;
        }
        uint s = t;
        return s;
    }
    
    /// <summary>
    /// Default constructor: VariantInit leaves the variant empty.
    /// </summary>
    internal static unsafe _variant_t* zhv(_variant_t* p) {
        VariantInit(((tagVARIANT*)(p)));
        return p;
    }
    
    /// <summary>
    /// With fCopy the source is deep-copied through VariantCopy, and a failing status goes to zhr.
    /// Without it, the 24 bytes are taken bitwise and the source's type field is zeroed, leaving it
    /// empty so ownership moves to p.
    /// </summary>
    internal static unsafe _variant_t* zhv(_variant_t* p, tagVARIANT* varSrc, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool fCopy) {
        if (fCopy) {
            VariantInit(((tagVARIANT*)(p)));
            zhr(VariantCopy(((tagVARIANT*)(p)), varSrc));
        }
        else {
            memcpy_s(((void*)(p)), 24, ((void*)(varSrc)), 24);
            *((short*)(varSrc)) = ((short)(0));
        }
        return p;
    }
    
    /// <summary>
    /// A null pSrc means convert in place. VariantChangeType is skipped only when converting in
    /// place and p already has vartype; its status is checked by zhr.
    /// </summary>
    internal static unsafe void aayn(_variant_t* p, ushort vartype, _variant_t* pSrc) {
        if ((pSrc == null)) {
            pSrc = p;
        }
        if (((((nint)(p)) != ((nint)(pSrc))) 
                    || (vartype != *((ushort*)(p))))) {
            zhr(VariantChangeType(((tagVARIANT*)(p)), ((tagVARIANT*)(pSrc)), 0, vartype));
        }
    }
    
    /// <summary>
    /// Runs abgi, then frees the list memory only when bit 0 of s is set; the address is returned
    /// either way.
    /// </summary>
    internal static unsafe void* aazi(DdCDomNodeList* p, uint s) {
        abgi(p);
        if (((s & 1) != 0)) {
            delete(((void*)(p)));
        }
        void* t = ((void*)(p));
        return t;
    }
}
