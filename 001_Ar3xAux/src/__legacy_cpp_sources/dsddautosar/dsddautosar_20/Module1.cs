/*
 * Thin native helpers tie together a document builder, MSXML COM interface slots, variants,
 * standard list iterators and the DSCDD object hierarchy. Many methods treat the first eight bytes
 * of the object they get as one stored pointer, then return it, test it for zero or pass it to
 * another Module1 routine. Slot constructors zero that pointer and require their int argument to
 * be 0; any other value reports a fixed HRESULT through _com_issue_error. Destructor helpers run a
 * cleanup call and free the memory only when bit 0 of their flag is set. The abwt group maps a
 * numeric range to the smallest integer base type that holds it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using dsddapi;
using MSXML2;
using std;

internal partial class Module1
{
	/// <summary>
	/// Passes both objects, viewed as bu, to zil and returns the destination, so the call can be
	/// chained like an assignment.
	/// </summary>
	[SpecialName]
	internal unsafe static je* abla(je* p, je* rSrCA)
	{
		zil((bu*)p, (bu*)rSrCA);
		return p;
	}

	/// <summary>
	/// True when the pointer stored in p is zero; a nonzero int argument reports the fixed HRESULT
	/// before the test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abos(bx* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		bool flag = *(long*)p == 0L;
		return flag;
	}

	/// <summary>
	/// Same zero test as abos, for a qy slot.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abou(qy* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		bool flag = *(long*)p == 0L;
		return flag;
	}

	/// <summary>
	/// Destroys the content handler whose address the builder keeps in its first eight bytes. When
	/// that address is set, aboz gets flag 1, so abio runs and the memory is deleted. The builder's
	/// field itself is left holding the old address.
	/// </summary>
	internal unsafe static void aboy(DdCDomDocumentBuilder* p)
	{
		DdCDomContentHandler* ptr = (DdCDomContentHandler*)(*(long*)p);
		void* dest;
		if (ptr != null)
		{
			dest = Module1.aboz(ptr, 1u);
		}
		else
		{
			dest = null;
		}
	}

	/// <summary>
	/// abio always runs; delete follows only when bit 0 of s is set, so s = 1 destroys and frees
	/// while s = 0 only destroys. The same address is returned either way, and after s = 1 it no
	/// longer points at live memory.
	/// </summary>
	internal unsafe static void* aboz(DdCDomContentHandler* p, uint s)
	{
		Module1.abio(p);
		if ((s & 1u) != 0u)
		{
			Module1.delete(p);
		}
		void* p2 = (void*)p;
		return p2;
	}

	/// <summary>
	/// The handler address is read with no zero check, as in the forwarding methods below, so each
	/// of them needs a builder whose handler has been set.
	/// </summary>
	internal unsafe static DdCDomContentHandler* abpa(DdCDomDocumentBuilder* p)
	{
		DdCDomContentHandler* p2 = (DdCDomContentHandler*)(*(long*)p);
		return p2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abpb(DdCDomDocumentBuilder* p)
	{
		bool flag = Module1.abjk((DdCDomContentHandler*)(*(long*)p));
		return flag;
	}

	/// <summary>
	/// Hands the name and the list on to abjh unchanged and returns abjh's result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abpc(DdCDomDocumentBuilder* p, bs* param_DefaultPackageName, cy* param_rListOfgeneratedFiles)
	{
		bool flag = Module1.abjh((DdCDomContentHandler*)(*(long*)p), param_DefaultPackageName, param_rListOfgeneratedFiles);
		return flag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abpd(DdCDomDocumentBuilder* p, bs* param_FileName, cy* param_rListOfgeneratedFiles)
	{
		bool flag = Module1.abji((DdCDomContentHandler*)(*(long*)p), param_FileName, param_rListOfgeneratedFiles);
		return flag;
	}

	internal unsafe static void abpf(DdCDomDocumentBuilder* p)
	{
		Module1.abjl((DdCDomContentHandler*)(*(long*)p));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abpg(DdCDomDocumentBuilder* p)
	{
		bool flag = Module1.abjr((DdCDomContentHandler*)(*(long*)p));
		return flag;
	}

	/// <summary>
	/// Copies the stored pointer from cp, then calls abov on p. abov must come after the copy so it
	/// acts on the new value. The pointer p held before is overwritten with no call made on it.
	/// </summary>
	[SpecialName]
	internal unsafe static rw* abks(rw* p, rw* cp)
	{
		*(long*)p = *(long*)cp;
		Module1.abov(p);
		return p;
	}

	/// <summary>
	/// zyz runs while the slot still holds the old interface, and only then is pInterface stored,
	/// so the old value is dealt with before it is lost. pInterface gets no extra call here.
	/// </summary>
	internal unsafe static void abpn(bx* p, IXMLDOMDocument* pInterface)
	{
		Module1.zyz(p);
		*(long*)p = (long)((ulong)pInterface);
	}

	/// <summary>
	/// Inverse of abpp: true when the slot holds a nonzero pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abpo(rw* p, int @null)
	{
		bool flag = !Module1.abpp(p, @null);
		return flag;
	}

	/// <summary>
	/// The check on the int argument comes first, then the stored pointer is tested for zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abpp(rw* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		bool flag = *(long*)p == 0L;
		return flag;
	}

	/// <summary>
	/// Passes every argument unchanged to the wide-character FormatMessageW and returns its count
	/// of characters written, which is 0 on failure.
	/// </summary>
	internal unsafe static uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
	{
		uint result = Module1.FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
		return result;
	}

	/// <summary>
	/// Treats the exception as its CObject base and hands it to zhf.
	/// </summary>
	internal unsafe static void abpq(CException* p)
	{
		Module1.zhf((CObject*)p);
	}

	/// <summary>
	/// Gives hr's offset from the lower bound when hr lies in the closed range, otherwise 0. For
	/// example, hr = -2147220982 gives 10 and the upper bound gives 65023. The lower bound itself
	/// also gives 0, so 0 does not prove hr was outside the range.
	/// </summary>
	internal static ushort abpv(int hr)
	{
		int value;
		if (hr >= -2147220992 && hr <= -2147155969)
		{
			value = (ushort)(hr - -2147220992);
		}
		else
		{
			value = 0;
		}
		return (ushort)value;
	}

	internal unsafe static DdCMsxmlToolKit* abqe(DdCMsxmlToolKit* p)
	{
		return p;
	}

	internal unsafe static void abqf(DdCMsxmlToolKit* p)
	{
	}

	/// <summary>
	/// The pointer is zeroed before the int argument is checked, so the slot is already empty if
	/// the error is reported.
	/// </summary>
	internal unsafe static bx* zyd(bx* p, int @null)
	{
		*(long*)p = 0L;
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return p;
	}

	/// <summary>
	/// Returns the stored interface as is, with no zero check, unlike abqu.
	/// </summary>
	internal unsafe static IXMLDOMDocument* abqn(bx* p)
	{
		IXMLDOMDocument* p2 = (IXMLDOMDocument*)(*(long*)p);
		return p2;
	}

	/// <summary>
	/// Returns the slot's own address so a callee can write an interface pointer into it. Whatever
	/// pointer the slot held is overwritten with no call made on it.
	/// </summary>
	internal unsafe static IXMLDOMDocument** abqp(bx* p)
	{
		IXMLDOMDocument** p2 = (IXMLDOMDocument**)p;
		return p2;
	}

	/// <summary>
	/// Same empty-slot construction as zyd, for a cc slot.
	/// </summary>
	internal unsafe static cc* aban(cc* p, int @null)
	{
		*(long*)p = 0L;
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return p;
	}

	/// <summary>
	/// Builds p through abra from the interface pointer stored in cp.
	/// </summary>
	internal unsafe static cc* abqq(cc* p, cc* cp)
	{
		cc* result = Module1.abra(p, (IXMLDOMNamedNodeMap*)(*(long*)cp));
		return result;
	}

	/// <summary>
	/// Same empty-slot construction as zyd, for a cd slot.
	/// </summary>
	internal unsafe static cd* abqs(cd* p, int @null)
	{
		*(long*)p = 0L;
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return p;
	}

	internal unsafe static void abqt(cd* p)
	{
		Module1.abrc(p);
	}

	/// <summary>
	/// An empty slot reports the fixed HRESULT before the pointer is returned.
	/// </summary>
	internal unsafe static IXMLDOMSchemaCollection* abqu(cd* p)
	{
		if (*(long*)p == 0L)
		{
			_com_issue_error(-2147467261);
		}
		IXMLDOMSchemaCollection* p2 = (IXMLDOMSchemaCollection*)(*(long*)p);
		return p2;
	}

	internal unsafe static IXMLDOMSchemaCollection** abqw(cd* p)
	{
		IXMLDOMSchemaCollection** p2 = (IXMLDOMSchemaCollection**)p;
		return p2;
	}

	/// <summary>
	/// Same empty-slot construction as zyd, for an rw slot.
	/// </summary>
	internal unsafe static rw* abks(rw* p, int @null)
	{
		*(long*)p = 0L;
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return p;
	}

	internal unsafe static IXMLDOMDocument2** abqz(rw* p)
	{
		IXMLDOMDocument2** p2 = (IXMLDOMDocument2**)p;
		return p2;
	}

	internal unsafe static _GUID* abrb()
	{
		_GUID* result = Module1.abrd();
		return result;
	}

	/// <summary>
	/// The arguments come in reverse order: the int check runs first, then abok compares p with 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool abre(int @null, bx* p)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		bool result = Module1.abok(p, 0);
		return result;
	}

	/// <summary>
	/// p is not read; the result comes only from aaqu.
	/// </summary>
	internal unsafe static int abry(DdCImExportArguments* p)
	{
		int result = Module1.aaqu();
		return result;
	}

	internal unsafe static void absl(DdCPropertyValueList* p, bs* pszName, bs* pszValue)
	{
		Module1.absm(p, pszName, pszValue);
	}

	/// <summary>
	/// Makes an iterator on the list's head node itself and ties it to the list p.
	/// </summary>
	internal unsafe static sv* absq(su* p, sv* s)
	{
		Module1.absr(s, (sy._Node*)(*(long*)p), (sx*)p);
		return s;
	}

	internal unsafe static sv* absr(sv* p)
	{
		Module1.absw((st*)p);
		return p;
	}

	internal unsafe static void abss(su* p)
	{
		Module1.absx(p);
	}

	internal unsafe static sw* absv(sw* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static sw* absv(sw* p, sw* s)
	{
		return p;
	}

	internal unsafe static sv* absr(sv* p, sy._Node* _Pnode, sx* _Plist)
	{
		Module1.absw((st*)p, _Pnode, _Plist);
		return p;
	}

	internal unsafe static st* absw(st* p)
	{
		Module1.abtd((tb*)p);
		return p;
	}

	internal unsafe static sy._Node** absy(sy._Node* _Pnode)
	{
		sy._Node** p = (sy._Node**)_Pnode;
		return p;
	}

	/// <summary>
	/// Frees the node with delete; _Size plays no part in freeing.
	/// </summary>
	internal unsafe static void abtb(ta* p, sy._Node* _Ptr, ulong _Size)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Gets room for _Count nodes from abth with a second argument of 0.
	/// </summary>
	internal unsafe static sy._Node* abtc(ta* p, ulong _Count)
	{
		sy._Node* result = Module1.abth(_Count, 0L);
		return result;
	}

	internal unsafe static st* absw(st* p, sy._Node* _Pnode, sx* _Plist)
	{
		Module1.abtd((tb*)p, _Pnode, _Plist);
		return p;
	}

	/// <summary>
	/// A default iterator holds a zero node pointer.
	/// </summary>
	internal unsafe static tb* abtd(tb* p)
	{
		*(long*)p = 0L;
		return p;
	}

	/// <summary>
	/// The node pointer is stored first, then zib links the iterator to the owning list.
	/// </summary>
	internal unsafe static tb* abtd(tb* p, sy._Node* _Pnode, sx* _Plist)
	{
		*(long*)p = (long)((ulong)_Pnode);
		Module1.zib((_Iterator_base0*)p, (void*)_Plist);
		return p;
	}

	/// <summary>
	/// Insertion: the value pointer passes through abtj, which returns it unchanged, and abtk does
	/// the work. s is both the output iterator and the result.
	/// </summary>
	internal unsafe static sv* abte(su* p, sv* s, st _Where, DdCPropertyValuePair** _Val)
	{
		Module1.abtk(p, s, _Where, Module1.abtj(_Val));
		return s;
	}

	internal unsafe static void abtf(ta* _Alval, sy._Node* _Pdest)
	{
		Module1.abti(_Alval, _Pdest);
	}

	internal unsafe static ta* abtg(ta* p, sw* s)
	{
		return p;
	}

	internal unsafe static void abti(ta* p, sy._Node* _Ptr)
	{
		Module1.abtl(_Ptr);
	}

	internal unsafe static DdCPropertyValuePair** abtj(DdCPropertyValuePair** _Arg)
	{
		DdCPropertyValuePair** p = _Arg;
		return p;
	}

	internal unsafe static void abtl(sy._Node* _Ptr)
	{
	}

	/// <summary>
	/// Advances the iterator: the stored node pointer is replaced by the pointer held where absz
	/// points for the current node.
	/// </summary>
	internal unsafe static st* abtn(st* p)
	{
		*(long*)p = *(long*)Module1.absz((sy._Node*)(*(long*)p));
		return p;
	}

	internal unsafe static sy._Node* abtq(tb* p)
	{
		sy._Node* p2 = (sy._Node*)(*(long*)p);
		return p2;
	}

	/// <summary>
	/// The fallback of 1 applies only when the bound is zero, which it is not. The result is
	/// therefore always 2305843009213693951, which is ulong.MaxValue divided by 8 and rounded down.
	/// </summary>
	internal unsafe static ulong abts(sw* p)
	{
		ulong num = 2305843009213693951ul;
		ulong ar;
		if (0ul < num)
		{
			ar = num;
		}
		else
		{
			ar = 1ul;
		}
		ulong num2 = ar;
		return num2;
	}

	internal unsafe static DdCPropertyValuePair** abtv(DdCPropertyValuePair** _Val)
	{
		DdCPropertyValuePair** p = _Val;
		return p;
	}

	internal unsafe static void abtw(sw* _Alval, DdCPropertyValuePair** _Pdest, DdCPropertyValuePair** _Src)
	{
		Module1.abtx(_Alval, _Pdest, Module1.abtj(_Src));
	}

	/// <summary>
	/// Sets the property name with abub before the value with abud.
	/// </summary>
	internal unsafe static void abuf(DdCPropertyValuePair* p, bs* pszProperty, bs* pszValue)
	{
		Module1.abub(p, pszProperty);
		Module1.abud(p, pszValue);
	}

	internal unsafe static sbyte* strrchr(sbyte* _Str, int _Ch)
	{
		sbyte* result = Module1.amgy(_Str, _Ch);
		return result;
	}

	/// <summary>
	/// Clears the variant and drops the HRESULT; abul is the variant that reacts to failure.
	/// </summary>
	internal unsafe static void abug(CComVariant* p)
	{
		int num = Module1.abuj(p);
	}

	/// <summary>
	/// Sets the first 16 bits, the variant type, to VT_EMPTY so that abui starts from an empty
	/// variant rather than leftover memory.
	/// </summary>
	internal unsafe static CComVariant* abuh(CComVariant* p, char* lpszSrc)
	{
		*(short*)p = 0;
		Module1.abui(p, lpszSrc);
		return p;
	}

	internal unsafe static int abuj(CComVariant* p)
	{
		int result = Module1.VariantClear((tagVARIANT*)p);
		return result;
	}

	/// <summary>
	/// A null pSrc converts p in place. For example, abuk(p, vt, null) passes p as both destination
	/// and source to VariantChangeType, with flags 0.
	/// </summary>
	internal unsafe static int abuk(CComVariant* p, ushort vtNew, tagVARIANT* pSrc)
	{
		tagVARIANT* ptr = pSrc;
		if (ptr == null)
		{
			ptr = (tagVARIANT*)p;
		}
		int result = Module1.VariantChangeType((tagVARIANT*)p, ptr, 0, vtNew);
		return result;
	}

	/// <summary>
	/// Any negative HRESULT from clearing is passed to zhc; zero or positive results are ignored.
	/// </summary>
	internal unsafe static void abul(CComVariant* p)
	{
		int num = Module1.abuj(p);
		if (num < 0)
		{
			Module1.zhc(num);
		}
	}

	internal static double abs(double _X)
	{
		double result = Module1.fabs(_X);
		return result;
	}

	internal static double pow(double _X, int _Y)
	{
		double result = Module1.aclt(_X, _Y);
		return result;
	}

	internal unsafe static void abum(void* p)
	{
		Module1.DDAPIHeapFree(p);
	}

	internal unsafe static ulong abun(sbyte* _First)
	{
		ulong result = Module1.strlen(_First);
		return result;
	}

	internal unsafe static sbyte* abuo(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		sbyte* result = (sbyte*)Module1.memcpy(_First1, _First2, _Count);
		return result;
	}

	/// <summary>
	/// Copies exactly one byte from _Right to _Left.
	/// </summary>
	internal unsafe static void abup(sbyte* _Left, sbyte* _Right)
	{
		*(sbyte*)_Left = *(sbyte*)_Right;
	}

	/// <summary>
	/// Same destroy-then-maybe-delete pattern as aboz, with abvp as the cleanup.
	/// </summary>
	internal unsafe static void* abvm(tj* p, uint s)
	{
		Module1.abvp(p);
		if ((s & 1u) != 0u)
		{
			Module1.delete(p);
		}
		void* p2 = (void*)p;
		return p2;
	}

	/// <summary>
	/// As abvm, with abvq as the cleanup.
	/// </summary>
	internal unsafe static void* abvn(tk* p, uint s)
	{
		Module1.abvq(p);
		if ((s & 1u) != 0u)
		{
			Module1.delete(p);
		}
		void* p2 = (void*)p;
		return p2;
	}

	/// <summary>
	/// As abvm, with abvr as the cleanup.
	/// </summary>
	internal unsafe static void* abvo(tl* p, uint s)
	{
		Module1.abvr(p);
		if ((s & 1u) != 0u)
		{
			Module1.delete(p);
		}
		void* p2 = (void*)p;
		return p2;
	}

	internal unsafe static void abvp(tj* p)
	{
		Module1.acdz((to*)p);
	}

	internal unsafe static void abvq(tk* p)
	{
		Module1.acef((tp*)p);
	}

	internal unsafe static void abvr(tl* p)
	{
		Module1.acel((tq*)p);
	}

	internal unsafe static void abvu(tm* p)
	{
		Module1.aceo((tr*)p);
	}

	/// <summary>
	/// abvw copies the shared DSCDDObject part and p is returned for chaining. acar and acbu reach
	/// it through this method, and acaq reaches it through acar.
	/// </summary>
	internal unsafe static DSCDDBase2* abvv(DSCDDBase2* p, DSCDDBase2* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	/// <summary>
	/// The sign of lowerLimit picks the family. For 0..200 abwv gives UInt8, and for -1..200 abwu
	/// gives SInt16. NaN lower limits take the signed path and end as BaseTypeUnknown.
	/// </summary>
	internal static BaseTypeEnum abwt(double lowerLimit, double upperLimit)
	{
		BaseTypeEnum baseTypeEnum = BaseTypeEnum.BaseTypeUnknown;
		if (lowerLimit >= 0.0)
		{
			baseTypeEnum = Module1.abwv(lowerLimit, upperLimit);
		}
		else
		{
			baseTypeEnum = Module1.abwu(lowerLimit, upperLimit);
		}
		return baseTypeEnum;
	}

	/// <summary>
	/// Both bounds must fit each signed width. For -1..200 the SInt8 test fails on 200, so SInt16
	/// results. Anything wider than 32 bits stays BaseTypeUnknown.
	/// </summary>
	internal static BaseTypeEnum abwu(double lowerLimit, double upperLimit)
	{
		BaseTypeEnum baseTypeEnum = BaseTypeEnum.BaseTypeUnknown;
		if (lowerLimit >= -128.0 && upperLimit <= 127.0)
		{
			baseTypeEnum = BaseTypeEnum.BaseTypeSInt8;
		}
		else if (lowerLimit >= -32768.0 && upperLimit <= 32767.0)
		{
			baseTypeEnum = BaseTypeEnum.BaseTypeSInt16;
		}
		else if (lowerLimit >= -2147483648.0 && upperLimit <= 2147483647.0)
		{
			baseTypeEnum = BaseTypeEnum.BaseTypeSInt32;
		}
		return baseTypeEnum;
	}

	/// <summary>
	/// Only upperLimit is tested. For example, 300 gives UInt16, and anything above 4294967295 or
	/// NaN stays BaseTypeUnknown.
	/// </summary>
	internal static BaseTypeEnum abwv(double lowerLimit, double upperLimit)
	{
		BaseTypeEnum baseTypeEnum = BaseTypeEnum.BaseTypeUnknown;
		if (upperLimit <= 255.0)
		{
			baseTypeEnum = BaseTypeEnum.BaseTypeUInt8;
		}
		else if (upperLimit <= 65535.0)
		{
			baseTypeEnum = BaseTypeEnum.BaseTypeUInt16;
		}
		else if (upperLimit <= 4294967295.0)
		{
			baseTypeEnum = BaseTypeEnum.BaseTypeUInt32;
		}
		return baseTypeEnum;
	}

	internal unsafe static DSCDDCalPrmComSpec* abyd(DSCDDCalPrmComSpec* p, DSCDDCalPrmComSpec* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	/// <summary>
	/// Like aboz, but it cleans up with ajpy and frees through abum, which calls DDAPIHeapFree
	/// rather than delete.
	/// </summary>
	internal unsafe static void* abyr(DSCHandleSList* p, uint s)
	{
		Module1.ajpy(p);
		if ((s & 1u) != 0u)
		{
			Module1.abum(p);
		}
		void* p2 = (void*)p;
		return p2;
	}

	internal unsafe static DSCDDModeDisablingDependency* acad(DSCDDModeDisablingDependency* p, DSCDDModeDisablingDependency* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	internal unsafe static DSCDDClientComSpec* acah(DSCDDClientComSpec* p, DSCDDClientComSpec* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	internal unsafe static DSCDDServerComSpec* acan(DSCDDServerComSpec* p, DSCDDServerComSpec* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	internal unsafe static DSCDDDataFilter* acaq(DSCDDDataFilter* p, DSCDDDataFilter* s)
	{
		Module1.acar((DSCDDBase6*)p, (DSCDDBase6*)s);
		return p;
	}

	internal unsafe static DSCDDBase6* acar(DSCDDBase6* p, DSCDDBase6* s)
	{
		Module1.abvv((DSCDDBase2*)p, (DSCDDBase2*)s);
		return p;
	}

	internal unsafe static DSCDDBase8* acay(DSCDDBase8* p, DSCDDBase8* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	internal unsafe static DSCDDAcknowledgement* acaz(DSCDDAcknowledgement* p, DSCDDAcknowledgement* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	internal unsafe static DSCDDBase4* acbu(DSCDDBase4* p, DSCDDBase4* s)
	{
		Module1.abvv((DSCDDBase2*)p, (DSCDDBase2*)s);
		return p;
	}

	internal unsafe static DSCDDPropertyValueList* acbv(DSCDDPropertyValueList* p, DSCDDPropertyValueList* s)
	{
		Module1.abvw((DSCDDObject*)p, (DSCDDObject*)s);
		return p;
	}

	internal unsafe static void acdl(DdCTranslatorToDDVer21* p)
	{
		Module1.acuz((DdCTranslatorToDD*)p);
	}

	/// <summary>
	/// True when ajdq gives a nonzero result for str1 and the raw characters that ajcn takes from
	/// str2.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acdm(bs* str1, bs* str2)
	{
		bool flag = Module1.ajdq(str1, Module1.ajcn((bt*)str2)) != 0;
		return flag;
	}

	/// <summary>
	/// Same test, against a plain character pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acdm(bs* str1, char* psz2)
	{
		bool flag = Module1.ajdq(str1, psz2) != 0;
		return flag;
	}

	/// <summary>
	/// Measures _Ptr with strlen and passes that length to the three-argument overload, so _Ptr
	/// must be zero-terminated.
	/// </summary>
	internal unsafe static ch* acdp(ch* p, sbyte* _Ptr)
	{
		ch* result = Module1.acdp(p, _Ptr, Module1.abun(_Ptr));
		return result;
	}

	internal unsafe static sbyte* acdq(ch* p)
	{
		sbyte* result = Module1.acfk(p);
		return result;
	}

	/// <summary>
	/// Unlike absq, this starts one link past the head: it reads the first pointer field of the
	/// head node through absy.
	/// </summary>
	internal unsafe static sv* acds(su* p, sv* s)
	{
		Module1.absr(s, (sy._Node*)(*(long*)Module1.absy((sy._Node*)(*(long*)p))), (sx*)p);
		return s;
	}

	internal unsafe static tj* acdu(tj* p)
	{
		Module1.acfp((to*)p);
		return p;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acdv(tj* p)
	{
		bool flag = Module1.acfq((to*)p);
		return flag;
	}

	internal unsafe static DdCPropertyValueList** acdw(tj* p)
	{
		DdCPropertyValueList** p2 = Module1.acfr((to*)p);
		return p2;
	}

	internal unsafe static void acdx(tj* p, DdCPropertyValueList** _Val)
	{
		Module1.acfs((to*)p, _Val);
	}

	internal unsafe static void acdy(tj* p)
	{
		Module1.acft((to*)p);
	}

	internal unsafe static tk* acea(tk* p)
	{
		Module1.acfw((tp*)p);
		return p;
	}

	[SpecialName]
	internal unsafe static tk* acea(tk* p, tk* _Right)
	{
		Module1.acfw((tp*)p, (tp*)_Right);
		return p;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aceb(tk* p)
	{
		bool flag = Module1.acfx((tp*)p);
		return flag;
	}

	internal unsafe static DdCDomNode** acec(tk* p)
	{
		DdCDomNode** p2 = Module1.acfy((tp*)p);
		return p2;
	}

	internal unsafe static void aced(tk* p, DdCDomNode** _Val)
	{
		Module1.acfz((tp*)p, _Val);
	}

	internal unsafe static void acee(tk* p)
	{
		Module1.acga((tp*)p);
	}

	internal unsafe static tl* aceg(tl* p)
	{
		Module1.acge((tq*)p);
		return p;
	}

	/// <summary>
	/// The value pointer passes through acoe before acgf receives it.
	/// </summary>
	internal unsafe static void aceh(tl* p, uint* _Val)
	{
		Module1.acgf((tq*)p, Module1.acoe(_Val));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acei(tl* p)
	{
		bool flag = Module1.acgg((tq*)p);
		return flag;
	}

	internal unsafe static uint* acej(tl* p)
	{
		uint* p2 = Module1.acgh((tq*)p);
		return p2;
	}

	internal unsafe static void acek(tl* p)
	{
		Module1.acgi((tq*)p);
	}

	/// <summary>
	/// True when acgm returns 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aceq(tr* p)
	{
		bool flag = Module1.acgm(p) == 0ul;
		return flag;
	}

	internal unsafe static ts* acet(ts* p)
	{
		Module1.acgy((tf*)p);
		return p;
	}

	internal unsafe static tt* aceu(ts* p)
	{
		tt* result = Module1.acgx(p);
		return result;
	}

	/// <summary>
	/// Two iterators are equal only when they hold the same node address; their owning lists are
	/// not compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acev(tf* p, tf* _Right)
	{
		bool flag = *(long*)p == *(long*)_Right;
		return flag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acew(tf* p, tf* _Right)
	{
		bool flag = !Module1.acev(p, _Right);
		return flag;
	}

	internal unsafe static DdCPropertyValuePair** acex(sv* p)
	{
		DdCPropertyValuePair** result = Module1.acha((st*)p);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acez(st* p, st* _Right)
	{
		bool flag = !Module1.achb(p, _Right);
		return flag;
	}

	/// <summary>
	/// Same pattern as acds for the ui list: the iterator starts at the node the head's first field
	/// points to.
	/// </summary>
	internal unsafe static tv* acfc(tu* p, tv* s)
	{
		Module1.achj(s, (ui._Node*)(*(long*)Module1.achi((ui._Node*)(*(long*)p))), (uh*)p);
		return s;
	}

	internal unsafe static DdCDomNode** acff(tv* p)
	{
		DdCDomNode** result = Module1.achk((tg*)p);
		return result;
	}

	internal unsafe static void acfh(tt* p)
	{
		Module1.acfi((ty*)p);
	}

	internal unsafe static void acfi(ty* p)
	{
		Module1.ajbv((bs*)p);
	}

	internal unsafe static void acfm(tz* p)
	{
	}

	internal unsafe static tw* acfn(tw* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static tw* acfn(tw* p, tw* s)
	{
		return p;
	}

	internal unsafe static st* acds(su* p, st* s)
	{
		Module1.absw(s, (sy._Node*)(*(long*)Module1.absy((sy._Node*)(*(long*)p))), (sx*)p);
		return s;
	}

	internal unsafe static st* absq(su* p, st* s)
	{
		Module1.absw(s, (sy._Node*)(*(long*)p), (sx*)p);
		return s;
	}

	internal unsafe static tx* acgd(tx* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static tx* acgd(tx* p, tx* s)
	{
		return p;
	}

	/// <summary>
	/// aciw looks up the key in p, and the node it returns is wrapped into s together with p as the
	/// owning list.
	/// </summary>
	internal unsafe static ts* acgn(tr* p, ts* s, bs* _Keyval)
	{
		Module1.acet(s, Module1.aciw(p, _Keyval), (uf*)p);
		return s;
	}

	internal unsafe static bs* acgu(ue._Node* _Pnode)
	{
		bs* result = Module1.acow(Module1.acjc(_Pnode));
		return result;
	}

	internal unsafe static ud* acgv(ud* p)
	{
		return p;
	}

	/// <summary>
	/// p is ignored; the order comes from achs, so the result is true only when _Left sorts before
	/// _Right.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acgw(th* p, bs* _Left, bs* _Right)
	{
		bool flag = Module1.achs(_Left, _Right);
		return flag;
	}

	internal unsafe static ts* acet(ts* p, ue._Node* _Pnode, uf* _Plist)
	{
		Module1.acgy((tf*)p, _Pnode, _Plist);
		return p;
	}

	internal unsafe static tt* acgx(ts* p)
	{
		tt* result = Module1.acje((tf*)p);
		return result;
	}

	internal unsafe static tf* acgy(tf* p)
	{
		Module1.acjf((ug*)p);
		return p;
	}

	internal unsafe static ue._Node* acgz(ug* p)
	{
		ue._Node* p2 = (ue._Node*)(*(long*)p);
		return p2;
	}

	internal unsafe static sv* acey(sv* p)
	{
		Module1.acjg((st*)p);
		return p;
	}

	internal unsafe static DdCPropertyValuePair** acha(st* p)
	{
		DdCPropertyValuePair** result = Module1.abtu((sy._Node*)(*(long*)p));
		return result;
	}

	/// <summary>
	/// Compares only the stored node addresses.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool achb(st* p, st* _Right)
	{
		bool flag = *(long*)p == *(long*)_Right;
		return flag;
	}

	internal unsafe static tt* achc(tt* p, bs* _Val1, DdCDomNode** _Val2)
	{
		Module1.acjh((ty*)p, _Val1, Module1.acox(_Val2));
		return p;
	}

	/// <summary>
	/// Same pattern as absq for the ui list: the iterator is placed on the head node.
	/// </summary>
	internal unsafe static tv* achd(tu* p, tv* s)
	{
		Module1.achj(s, (ui._Node*)(*(long*)p), (uh*)p);
		return s;
	}

	internal unsafe static void achf(tu* p)
	{
		Module1.acji(p);
	}

	internal unsafe static ui._Node** achi(ui._Node* _Pnode)
	{
		ui._Node** p = (ui._Node**)_Pnode;
		return p;
	}

	internal unsafe static tv* achj(tv* p, ui._Node* _Pnode, uh* _Plist)
	{
		Module1.acjq((tg*)p, _Pnode, _Plist);
		return p;
	}

	internal unsafe static tv* acfg(tv* p)
	{
		Module1.acjr((tg*)p);
		return p;
	}

	internal unsafe static DdCDomNode** achk(tg* p)
	{
		DdCDomNode** result = Module1.acjm((ui._Node*)(*(long*)p));
		return result;
	}

	internal unsafe static void achl(uk* p)
	{
		Module1.achq((up*)p);
	}

	internal unsafe static void achm(ul* p)
	{
		Module1.achn((um*)p);
	}

	internal unsafe static void achn(um* p)
	{
		Module1.aaxx((_Iterator_base12*)p);
	}

	internal unsafe static void achp(uo* p)
	{
		Module1.achr((uq*)p);
	}

	internal unsafe static void achq(up* p)
	{
		Module1.aaxx((_Iterator_base12*)p);
	}

	internal unsafe static void achr(uq* p)
	{
		Module1.aaxx((_Iterator_base12*)p);
	}

	/// <summary>
	/// True when ajdq gives a negative result for str1 against str2's raw characters.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool achs(bs* str1, bs* str2)
	{
		bool flag = Module1.ajdq(str1, Module1.ajcn((bt*)str2)) < 0;
		return flag;
	}

	/// <summary>
	/// Frees the buffer with delete; _Size is not used.
	/// </summary>
	internal unsafe static void achx(tw* p, sbyte* _Ptr, ulong _Size)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static uj* acic(uj* p)
	{
		return p;
	}

	[SpecialName]
	internal unsafe static uj* acic(uj* p, uj* s)
	{
		return p;
	}

	/// <summary>
	/// Frees the array with delete; _Size is not used.
	/// </summary>
	internal unsafe static void acid(uj* p, DdCPropertyValueList** _Ptr, ulong _Size)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Gets room for _Count entries from acpd with a second argument of 0.
	/// </summary>
	internal unsafe static DdCPropertyValueList** acie(uj* p, ulong _Count)
	{
		DdCPropertyValueList** result = Module1.acpd(_Count, 0L);
		return result;
	}
}
