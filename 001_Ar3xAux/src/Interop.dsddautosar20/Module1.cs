/*
 * Static bodies for member functions of translator import and export strategy types, each taking
 * the strategy instance as an explicit pointer in its first parameter, plus one native binding
 * into dsddautosar20.dll. The import side comes in four variants (DdCTranslatorImportStrategy,
 * _Ar21, _Ar3xNew, _Ar3xOld) and the export side in two (DdCTranslatorExportStrategy, _Ar21). Some
 * Ar21 and Ar3x methods pass a handle and DOM node to shared Module1 helpers and return that
 * helper's result, and the other bodies return a fixed value or do nothing. The Ar3xNew and
 * Ar3xOld methods call the same helpers, so their results match. In this file adbc is the one
 * caller of akel and writes through the slot it returns.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using dsddapi;
using dsAr21;
using ATL;

internal static unsafe partial class Module1
{
    /// <summary>
    /// Binds a thiscall export of dsddautosar20.dll: p0 travels as the native this pointer and p1
    /// as a pointer to 8-bit characters used as the key, and the result is the address of a void*
    /// slot that the caller can read or write. SetLastError makes the marshaler save the thread's
    /// last Win32 error after the call, and SuppressUnmanagedCodeSecurity skips the code-access
    /// security stack walk on each call.
    /// </summary>
    [DllImport("dsddautosar20.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, SetLastError = true, EntryPoint = "??ACMapStringToPtr@@QAEAAPAXPBD@Z")]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void** akel(CMapStringToPtr* p0, sbyte* p1);
    /// <summary>
    /// Returns at once, so the ComSpec handle and DOM node given to the base import strategy leave
    /// no trace.
    /// </summary>
    internal static void acwf(DdCTranslatorImportStrategy* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// Same signature as acwf and likewise returns without reading the strategy, the handle or the
    /// node.
    /// </summary>
    internal static void acwg(DdCTranslatorImportStrategy* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// Reports success for any runnable handle, node and qs symbol set. The U1 marshaling keeps the
    /// return a single byte, matching a native C++ bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acwh(DdCTranslatorImportStrategy* p, uint RunnableHandle, DdCDomNode* pDOMNode, qs* rSymbols)
    {
        // s starts true and nothing changes it, so every call yields true.
        bool s = true;
        return s;
    }

    /// <summary>
    /// Returns true for any component and DOM nodes, null pointers included, because none of them
    /// is dereferenced.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acwi(DdCTranslatorImportStrategy* p, DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pSymbolPropsDomNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Ar21 import: p is not passed on. Only the handle and node go to abyv, and its result becomes
    /// the return value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acwp(DdCTranslatorImportStrategy_Ar21* p, uint ddHandle, DdCDomNode* pNode)
    {
        // The initial true is overwritten on the next line, so it never reaches the caller.
        bool s = true;
        s = abyv(ddHandle, pNode);
        // t copies s unchanged, so returning t is the same as returning abyv's value.
        bool t = s;
        return t;
    }

    /// <summary>
    /// Same forwarding shape as acwp, but the handle and node go to abyx.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acws(DdCTranslatorImportStrategy_Ar21* p, uint ddHandle, DdCDomNode* pNode)
    {
        bool s = true;
        s = abyx(ddHandle, pNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Forwards the ComSpec object handle and its node to abzh. A false from abzh becomes this
    /// method's false with no further handling.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acwv(DdCTranslatorImportStrategy_Ar21* p, uint hdComSpecObject, DdCDomNode* pComSpecNode)
    {
        bool s = true;
        s = abzh(hdComSpecObject, pComSpecNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// The Ar21 mode-switch method returns true without passing the port name, handle or mode-group
    /// node anywhere. The Ar3x counterparts acyi and aczr forward all three to abzl.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acwz(DdCTranslatorImportStrategy_Ar21* p, bs* rPortName, uint ModeSwitchComSpecHandle, DdCDomNode* pModeGroupRefNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Client-role NVRAM assignment for Ar21 yields true whatever the role string, NVRAM name or
    /// port handle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxd(DdCTranslatorImportStrategy_Ar21* p, bs* csClientRole, bs* NVRamName, uint hdClientPortHandle)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Server-role counterpart of acxd, with the same constant true result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxe(DdCTranslatorImportStrategy_Ar21* p, bs* csServerRole, bs* NVRamName, uint hdServerPortHandle)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// This parameterless Ar21 check yields true. The Ar3xNew version acyq yields false and the
    /// Ar3xOld version aczz yields true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxh(DdCTranslatorImportStrategy_Ar21* p)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// default(bool) is false, so every filter kind is answered false here. The Ar3x versions acys
    /// and adab do the same, while the base export strategy's addh answers true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxj(DdCTranslatorImportStrategy_Ar21* p, bs* rFilterKind)
    {
        bool s = default;
        return s;
    }

    /// <summary>
    /// Port-group import for Ar21 returns true without walking pPortGroupsDomNode.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxk(DdCTranslatorImportStrategy_Ar21* p, DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pPortGroupsDomNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// acxl and acxm both return immediately. Their Ar3xNew and Ar3xOld twins, acyu/acyv and
    /// adad/adae, do the same.
    /// </summary>
    internal static void acxl(DdCTranslatorImportStrategy_Ar21* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    internal static void acxm(DdCTranslatorImportStrategy_Ar21* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// bSymbolFound is never written, so the caller reads back exactly the value it stored before
    /// the call and must initialize it.
    /// </summary>
    internal static void acxn(DdCTranslatorImportStrategy_Ar21* p, qs* rSymbols, bs* rSymbol, bool* bSymbolFound)
    {
    }

    /// <summary>
    /// Empty body; the handle and node have no effect.
    /// </summary>
    internal static void acxo(DdCTranslatorImportStrategy_Ar21* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// Empty body, like acxo.
    /// </summary>
    internal static void acxp(DdCTranslatorImportStrategy_Ar21* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// Runnable symbol import for Ar21 returns true and leaves rSymbols as the caller passed it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxq(DdCTranslatorImportStrategy_Ar21* p, uint RunnableHandle, DdCDomNode* pDOMNode, qs* rSymbols)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Symbol-properties import for Ar21 returns true in every case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxr(DdCTranslatorImportStrategy_Ar21* p, DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pSymbolPropsDomNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Ar3xNew forwards to abyw, the same helper the Ar3xOld method aczh uses, so both give the
    /// same result for the same handle and node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acxy(DdCTranslatorImportStrategy_Ar3xNew* p, uint ddHandle, DdCDomNode* pNode)
    {
        bool s = true;
        s = abyw(ddHandle, pNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Shares abyy with aczk. For example, if abyy returns false for a handle, acyb and aczk both
    /// return false for it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acyb(DdCTranslatorImportStrategy_Ar3xNew* p, uint ddHandle, DdCDomNode* pNode)
    {
        bool s = true;
        s = abyy(ddHandle, pNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// ComSpec import through abzk, shared with aczn. The Ar21 path acwv calls abzh instead.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acye(DdCTranslatorImportStrategy_Ar3xNew* p, uint hdComSpecObject, DdCDomNode* pComSpecNode)
    {
        bool s = true;
        s = abzk(hdComSpecObject, pComSpecNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Passes the ComSpec handle and the operation-prototype reference node to acal and returns
    /// acal's result unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acyg(DdCTranslatorImportStrategy_Ar3xNew* p, uint hdComSpecObject, DdCDomNode* pOperationPrototypeRefNode)
    {
        bool s = true;
        s = acal(hdComSpecObject, pOperationPrototypeRefNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Unlike the other forwarding methods, this one also passes rPortName, so abzl receives the
    /// port name together with the mode-switch handle and mode-group node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acyi(DdCTranslatorImportStrategy_Ar3xNew* p, bs* rPortName, uint ModeSwitchComSpecHandle, DdCDomNode* pModeGroupRefNode)
    {
        bool s = true;
        s = abzl(rPortName, ModeSwitchComSpecHandle, pModeGroupRefNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Returns false on every call. This is the only shown Ar3xNew body whose result differs from
    /// its Ar3xOld twin.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acyq(DdCTranslatorImportStrategy_Ar3xNew* p)
    {
        bool s = default;
        return s;
    }

    /// <summary>
    /// The default false is returned as is, so every filter kind is answered false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acys(DdCTranslatorImportStrategy_Ar3xNew* p, bs* rFilterKind)
    {
        bool s = default;
        return s;
    }

    /// <summary>
    /// Returns true for any component and port-group node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acyt(DdCTranslatorImportStrategy_Ar3xNew* p, DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pPortGroupsDomNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// acyu, acyv, acyx and acyy are empty ComSpec hooks for the Ar3xNew strategy.
    /// </summary>
    internal static void acyu(DdCTranslatorImportStrategy_Ar3xNew* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    internal static void acyv(DdCTranslatorImportStrategy_Ar3xNew* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// As with acxn, bSymbolFound is not assigned, so after the call it still holds whatever the
    /// caller stored.
    /// </summary>
    internal static void acyw(DdCTranslatorImportStrategy_Ar3xNew* p, qs* rSymbols, bs* rSymbol, bool* bSymbolFound)
    {
    }

    internal static void acyx(DdCTranslatorImportStrategy_Ar3xNew* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    internal static void acyy(DdCTranslatorImportStrategy_Ar3xNew* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// Returns true and neither reads nor changes rSymbols.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acyz(DdCTranslatorImportStrategy_Ar3xNew* p, uint RunnableHandle, DdCDomNode* pDOMNode, qs* rSymbols)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Symbol-properties import for Ar3xNew returns true in every case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool acza(DdCTranslatorImportStrategy_Ar3xNew* p, DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pSymbolPropsDomNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Ar3xOld mirrors acxy: the handle and node go to abyw and its result is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool aczh(DdCTranslatorImportStrategy_Ar3xOld* p, uint ddHandle, DdCDomNode* pNode)
    {
        bool s = true;
        s = abyw(ddHandle, pNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Mirrors acyb through abyy.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool aczk(DdCTranslatorImportStrategy_Ar3xOld* p, uint ddHandle, DdCDomNode* pNode)
    {
        bool s = true;
        s = abyy(ddHandle, pNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Mirrors acye through abzk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool aczn(DdCTranslatorImportStrategy_Ar3xOld* p, uint hdComSpecObject, DdCDomNode* pComSpecNode)
    {
        bool s = true;
        s = abzk(hdComSpecObject, pComSpecNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Mirrors acyg through acal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool aczp(DdCTranslatorImportStrategy_Ar3xOld* p, uint hdComSpecObject, DdCDomNode* pOperationPrototypeRefNode)
    {
        bool s = true;
        s = acal(hdComSpecObject, pOperationPrototypeRefNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Mirrors acyi, so the port name reaches abzl here as well.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool aczr(DdCTranslatorImportStrategy_Ar3xOld* p, bs* rPortName, uint ModeSwitchComSpecHandle, DdCDomNode* pModeGroupRefNode)
    {
        bool s = true;
        s = abzl(rPortName, ModeSwitchComSpecHandle, pModeGroupRefNode);
        bool t = s;
        return t;
    }

    /// <summary>
    /// Returns true, where Ar3xNew's acyq returns false for the same check.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool aczz(DdCTranslatorImportStrategy_Ar3xOld* p)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Same as acys: every filter kind yields false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adab(DdCTranslatorImportStrategy_Ar3xOld* p, bs* rFilterKind)
    {
        bool s = default;
        return s;
    }

    /// <summary>
    /// Returns true for any component and port-group node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adac(DdCTranslatorImportStrategy_Ar3xOld* p, DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pPortGroupsDomNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// adad, adae, adag and adah are empty ComSpec hooks for the Ar3xOld strategy.
    /// </summary>
    internal static void adad(DdCTranslatorImportStrategy_Ar3xOld* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    internal static void adae(DdCTranslatorImportStrategy_Ar3xOld* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// bSymbolFound stays unwritten here too, so the caller must set it first.
    /// </summary>
    internal static void adaf(DdCTranslatorImportStrategy_Ar3xOld* p, qs* rSymbols, bs* rSymbol, bool* bSymbolFound)
    {
    }

    internal static void adag(DdCTranslatorImportStrategy_Ar3xOld* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    internal static void adah(DdCTranslatorImportStrategy_Ar3xOld* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
    {
    }

    /// <summary>
    /// Returns true with rSymbols left as passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adai(DdCTranslatorImportStrategy_Ar3xOld* p, uint RunnableHandle, DdCDomNode* pDOMNode, qs* rSymbols)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Returns true in every case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adaj(DdCTranslatorImportStrategy_Ar3xOld* p, DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pSymbolPropsDomNode)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Stores newValue under key. akel must run first to get the slot for key, and then the pointer
    /// is written through that slot. Any previous value in the slot is overwritten and not
    /// returned.
    /// </summary>
    internal static void adbc(CMapStringToPtr* p, sbyte* key, void* newValue)
    {
        *akel(p, key) = newValue;
    }

    /// <summary>
    /// Base export of internal-behavior and code-descriptor data returns false and writes nothing
    /// to pDomBuilder.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adca(DdCTranslatorExportStrategy* p, ArTagAndValue* pInternalBehaviorRef, ArCodeDescriptors* pCodeDescriptors, ArTagAndValue* pCodeGenerator, ArTagAndValue* pProgrammingLanguage, ArTagAndValue* pImplementationDep, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns false whatever the ten input pointers and the builder hold.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcd(DdCTranslatorExportStrategy* p, ArInvalidValue* pInvalidValue, ArSwBaseTypeRef* pSwBaseTypeRef, ArSwCompuMethodRef* pSwCompuMethodRef, ArTagAndValue* pSwDataConstrRef, ArTagAndValue* pCalibrationAccess, ArTagAndValue* pValueBlockSize, ArSwRecordLayoutRef* pSwRecordLayoutRef, DdCArSwCalprmAxisSet* pSwCalprmAxisSet, ArTagAndValue* pDisplayFormat, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// adcg and adcj share a signature, and both return false for any exclusive-area reference.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcg(DdCTranslatorExportStrategy* p, ArTagAndValue* pExclusiveAreaRef, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcj(DdCTranslatorExportStrategy* p, ArTagAndValue* pExclusiveAreaRef, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// The ushort result is 0 in every case and rCalPrmAccessIRef is left as passed, so callers see
    /// the same code for every port and element handle.
    /// </summary>
    internal static ushort adck(DdCTranslatorExportStrategy* p, uint hdPort, uint hhCalPrmElement, ArTagAndValue* rCalPrmPrototype, ArCalPrmAccessIRef* rCalPrmAccessIRef)
    {
        ushort s = 0;
        return s;
    }

    /// <summary>
    /// Returns false, and the builder receives nothing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcl(DdCTranslatorExportStrategy* p, ArTagAndValue* rCalPrmPrototype, ArCalPrmAccessIRef* rCalPrmAccessIRef, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns false for any measurable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcm(DdCTranslatorExportStrategy* p, ArMeasurable* rMeasurable, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns false for any occurrence value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcn(DdCTranslatorExportStrategy* p, ArTagAndValue* rOccuurence, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns 0 and leaves both output structs as passed. The Ar21 version ader instead passes
    /// rDataElementIRef and the handle to afun.
    /// </summary>
    internal static ushort adco(DdCTranslatorExportStrategy* p, uint hdDataElementHandle, ArDataElementIRef* rDataElementIRef, ArDataElementPrototypeRef* rDataElementPrototypeRef)
    {
        ushort s = 0;
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcp(DdCTranslatorExportStrategy* p, ArDataElementIRef* rDataElementIRef, ArDataElementPrototypeRef* rDataElementPrototypeRef, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns 0 in every case. The Ar21 version adet passes rOperationIRef and the handle to afvu.
    /// </summary>
    internal static ushort adcq(DdCTranslatorExportStrategy* p, uint hdOperationHandle, ArOperationIRef* rOperationIRef, ArOperationPrototypeRef* rOperationPrototypeRef)
    {
        ushort s = 0;
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcr(DdCTranslatorExportStrategy* p, ArOperationIRef* rOperationIRef, ArOperationPrototypeRef* rOperationPrototypeRef, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns 0, as the Ar21 version adev also does.
    /// </summary>
    internal static ushort adcs(DdCTranslatorExportStrategy* p, uint ModeSwitchComSpecHandle, ArModeDeclarationGroupPrototypeRef* rModeGroupRef)
    {
        ushort s = 0;
        return s;
    }

    /// <summary>
    /// Returns false. The Ar21 version adew returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adct(DdCTranslatorExportStrategy* p, ArModeDeclarationGroupPrototypeRef* rModeGroupRef, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Twelve tag-and-value inputs plus the builder, and the result is false for all of them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcu(DdCTranslatorExportStrategy* p, ArTagAndValue* rDataReadAccesses, ArTagAndValue* rDataReceivePoints, ArTagAndValue* rDataSendPoints, ArTagAndValue* rDataWriteAccesses, ArTagAndValue* rReadVariableRefs, ArTagAndValue* rMinimumStartIntervall, ArTagAndValue* rModeSwitchPoints, ArTagAndValue* rInsideExclusiveAreas, ArTagAndValue* rUsesExclusiveAreas, ArTagAndValue* rSynchronousServerCallPoints, ArTagAndValue* rSharedCalPrmAccesses, ArTagAndValue* rcSymbol, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns false, and the role-based assignment structs are left unfilled.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcx(DdCTranslatorExportStrategy* p, uint ClientPortHandle, uint NotificationPortRefHandle, ArTagAndValue* rNvramNotificationRef, ArTagAndValue* rNvramPortRef, ArRoleBasedPortAssignment* rRoleBasedRPortAssignment, ArRoleBasedPortAssignment* rRoleBasedPPortAssignment)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns false for any block references and port assignments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcy(DdCTranslatorExportStrategy* p, ArTagAndValue* rDefaultBlockRef, ArTagAndValue* rMirrorBlockRef, ArTagAndValue* rNvramNotificationRef, ArTagAndValue* rNvramPortRef, ArRoleBasedPortAssignment* rRoleBasedRPortAssignment, ArRoleBasedPortAssignment* rRoleBasedPPortAssignment, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Returns false for any component handle and collections.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adcz(DdCTranslatorExportStrategy* p, uint SwcHandle, ArTagAndValue* rNvramMappings, ArTagAndValue* rPerInstanceMemorys, ArTagAndValue* rRunnableEntitys, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// rpParameter points to a pointer that is not assigned, so it keeps whatever the caller
    /// stored.
    /// </summary>
    internal static void addb(DdCTranslatorExportStrategy* p, ArParameterComSpec** rpParameter, uint hdComSpec)
    {
    }

    /// <summary>
    /// The list behind localList is left untouched.
    /// </summary>
    internal static void addc(DdCTranslatorExportStrategy* p, qe** localList, df* lstVariables)
    {
    }

    /// <summary>
    /// Returns false. The Ar21 version adfg returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool addd(DdCTranslatorExportStrategy* p)
    {
        bool s = false;
        return s;
    }

    /// <summary>
    /// Empty body, so the trigger reference never reaches the builder.
    /// </summary>
    internal static void addf(DdCTranslatorExportStrategy* p, ArTagAndValue* rTriggerRef, DdCDomDocumentBuilder* pDomBuilder)
    {
    }

    /// <summary>
    /// Empty body; rHandleInvalid is left as passed.
    /// </summary>
    internal static void addg(DdCTranslatorExportStrategy* p, ArTagAndValue* rHandleInvalid)
    {
    }

    /// <summary>
    /// The base export answers true for every filter kind, while the Ar21 version adfk answers
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool addh(DdCTranslatorExportStrategy* p, bs* rFilterKind)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// pListPortGroups is not populated.
    /// </summary>
    internal static void addi(DdCTranslatorExportStrategy* p, DSCDDSoftwareComponent* ddComponentObject, qf* pListPortGroups)
    {
    }

    /// <summary>
    /// rSymbolProps is left as passed.
    /// </summary>
    internal static void addj(DdCTranslatorExportStrategy* p, DSCDDSoftwareComponent* ddComponentObject, ArSymbolProps* rSymbolProps)
    {
    }

    /// <summary>
    /// Returns true without writing to the builder.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool addk(DdCTranslatorExportStrategy* p, ArSymbolProps* rSymbolProps, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// rArguments is left unfilled.
    /// </summary>
    internal static void addl(DdCTranslatorExportStrategy* p, DSCDDRunnable* ddRunnableObject, ArArguments* rArguments)
    {
    }

    /// <summary>
    /// Returns true for any arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool addm(DdCTranslatorExportStrategy* p, ArArguments* rArguments, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Pairs with addo: addn returns 0 without filling rUseETEProtection, and addo returns true for
    /// any value of it. addp/addq, addr/adds and addt/addu follow the same pattern.
    /// </summary>
    internal static ushort addn(DdCTranslatorExportStrategy* p, uint ComSpecHandle, ArTagAndValue* rUseETEProtection)
    {
        ushort s = 0;
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool addo(DdCTranslatorExportStrategy* p, ArTagAndValue* rUseETEProtection, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Returns 0 and leaves rEnableNeverReceived as passed.
    /// </summary>
    internal static ushort addp(DdCTranslatorExportStrategy* p, uint ComSpecHandle, ArTagAndValue* rEnableNeverReceived)
    {
        ushort s = 0;
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool addq(DdCTranslatorExportStrategy* p, ArTagAndValue* rEnableNeverReceived, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Returns 0 and leaves rEnableUpdate as passed.
    /// </summary>
    internal static ushort addr(DdCTranslatorExportStrategy* p, uint ComSpecHandle, ArTagAndValue* rEnableUpdate)
    {
        ushort s = 0;
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adds(DdCTranslatorExportStrategy* p, ArTagAndValue* rEnableUpdate, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Returns 0 and leaves rMaxDeltaCounterInit as passed.
    /// </summary>
    internal static ushort addt(DdCTranslatorExportStrategy* p, uint ComSpecHandle, ArTagAndValue* rMaxDeltaCounterInit)
    {
        ushort s = 0;
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool addu(DdCTranslatorExportStrategy* p, ArTagAndValue* rMaxDeltaCounterInit, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// plistSymbol is not assigned through.
    /// </summary>
    internal static void addw(DdCTranslatorExportStrategy* p, DSCDDScaling* rScaling, DSCListOfCharBuffers** plistSymbol)
    {
    }

    /// <summary>
    /// Empty body; pDisplayFormat is left as passed.
    /// </summary>
    internal static void addx(DdCTranslatorExportStrategy* p, uint hdScaling, ArTagAndValue* pDisplayFormat)
    {
    }

    /// <summary>
    /// Ar21 calls afun with the IRef first and the handle second, the reverse of this method's own
    /// parameter order, and returns afun's code. rDataElementPrototypeRef and p are not passed.
    /// </summary>
    internal static ushort ader(DdCTranslatorExportStrategy_Ar21* p, uint hdDataElementHandle, ArDataElementIRef* rDataElementIRef, ArDataElementPrototypeRef* rDataElementPrototypeRef)
    {
        ushort s = 0;
        s = afun(rDataElementIRef, hdDataElementHandle);
        ushort t = s;
        return t;
    }

    /// <summary>
    /// Same shape as ader, using afvu with the operation IRef and handle.
    /// </summary>
    internal static ushort adet(DdCTranslatorExportStrategy_Ar21* p, uint hdOperationHandle, ArOperationIRef* rOperationIRef, ArOperationPrototypeRef* rOperationPrototypeRef)
    {
        ushort s = 0;
        s = afvu(rOperationIRef, hdOperationHandle);
        ushort t = s;
        return t;
    }

    /// <summary>
    /// Returns 0 for every mode-switch handle.
    /// </summary>
    internal static ushort adev(DdCTranslatorExportStrategy_Ar21* p, uint ModeSwitchComSpecHandle, ArModeDeclarationGroupPrototypeRef* rModeGroupRef)
    {
        ushort s = 0;
        return s;
    }

    /// <summary>
    /// Returns true, unlike the base adct.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adew(DdCTranslatorExportStrategy_Ar21* p, ArModeDeclarationGroupPrototypeRef* rModeGroupRef, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// The parameter pointer is not assigned through.
    /// </summary>
    internal static void adfe(DdCTranslatorExportStrategy_Ar21* p, ArParameterComSpec** rpParameter, uint hdComSpec)
    {
    }

    /// <summary>
    /// localList and lstVariables stay unchanged.
    /// </summary>
    internal static void adff(DdCTranslatorExportStrategy_Ar21* p, qe** localList, df* lstVariables)
    {
    }

    /// <summary>
    /// Returns true, where the base addd returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adfg(DdCTranslatorExportStrategy_Ar21* p)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// Empty body, like the base addg.
    /// </summary>
    internal static void adfj(DdCTranslatorExportStrategy_Ar21* p, ArTagAndValue* rHandleInvalid)
    {
    }

    /// <summary>
    /// Every filter kind yields false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adfk(DdCTranslatorExportStrategy_Ar21* p, bs* rFilterKind)
    {
        bool s = default;
        return s;
    }

    /// <summary>
    /// Port groups are not added to the list.
    /// </summary>
    internal static void adfl(DdCTranslatorExportStrategy_Ar21* p, DSCDDSoftwareComponent* ddComponentObject, qf* pListPortGroups)
    {
    }

    /// <summary>
    /// rSymbolProps is not filled.
    /// </summary>
    internal static void adfm(DdCTranslatorExportStrategy_Ar21* p, DSCDDSoftwareComponent* ddComponentObject, ArSymbolProps* rSymbolProps)
    {
    }

    /// <summary>
    /// Returns true without touching the builder.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool adfn(DdCTranslatorExportStrategy_Ar21* p, ArSymbolProps* rSymbolProps, DdCDomDocumentBuilder* pDomBuilder)
    {
        bool s = true;
        return s;
    }

    /// <summary>
    /// rArguments is left as passed.
    /// </summary>
    internal static void adfo(DdCTranslatorExportStrategy_Ar21* p, DSCDDRunnable* ddRunnableObject, ArArguments* rArguments)
    {
    }
}
