internal unsafe partial class Module1
{
  /// <summary>
  /// Returns true for every input and reads none of its arguments, so an Ar21 export that calls it
  /// always succeeds at this step and writes nothing into the DOM builder.
  /// </summary>
  internal static bool adfp(DdCTranslatorExportStrategy_Ar21* self, dsAr21.ArArguments* rArguments, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  /// <summary>
  /// Returns status 0 without reading the handle or filling the tag; adhe and adjh below treat a
  /// status of 0 as success. The next seven methods use the same pairing: a ushort reader that
  /// takes a ComSpec handle and a tag, and a bool writer that takes that tag and the DOM builder.
  /// </summary>
  internal static ushort adfq(DdCTranslatorExportStrategy_Ar21* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rUseETEProtection)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adfr(DdCTranslatorExportStrategy_Ar21* self, dsAr21.ArTagAndValue* rUseETEProtection, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adfs(DdCTranslatorExportStrategy_Ar21* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rEnableNeverReceived)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adft(DdCTranslatorExportStrategy_Ar21* self, dsAr21.ArTagAndValue* rEnableNeverReceived, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adfu(DdCTranslatorExportStrategy_Ar21* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rEnableUpdate)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adfv(DdCTranslatorExportStrategy_Ar21* self, dsAr21.ArTagAndValue* rEnableUpdate, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adfw(DdCTranslatorExportStrategy_Ar21* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rMaxDeltaCounterInit)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adfx(DdCTranslatorExportStrategy_Ar21* self, dsAr21.ArTagAndValue* rMaxDeltaCounterInit, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  /// <summary>
  /// Has an empty body, so the caller's symbol list pointer and the scaling object are left
  /// unchanged.
  /// </summary>
  internal static void adfz(DdCTranslatorExportStrategy_Ar21* self, dsddapi.DSCDDScaling* rScaling, dsddapi.DSCListOfCharBuffers** plistSymbol)
  {
  }

  internal static void adga(DdCTranslatorExportStrategy_Ar21* self, uint hdScaling, dsAr21.ArTagAndValue* pDisplayFormat)
  {
  }

  /// <summary>
  /// Passes the port and element handles to afuh and returns its status as is. The prototype tag
  /// and the strategy pointer are not used, so the Ar3xNew and Ar3xOld versions (adgr and adiu)
  /// behave the same.
  /// </summary>
  internal static ushort adgr(DdCTranslatorExportStrategy_Ar3xNew* self, uint hdPort, uint hhCalPrmElement, dsAr21.ArTagAndValue* rCalPrmPrototype, dsAr21.ArCalPrmAccessIRef* rCalPrmAccessIRef)
  {
    ushort result = afuh(rCalPrmAccessIRef, hdPort, hhCalPrmElement);
    return result;
  }

  internal static bool adgs(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArTagAndValue* rCalPrmPrototype, dsAr21.ArCalPrmAccessIRef* rCalPrmAccessIRef, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    // Because result starts as true, the non-short-circuit AND makes the return value equal to
    // whatever afui returns. The same shape lets more checks be ANDed in, with every one still
    // evaluated.
    result = result & afui(rCalPrmAccessIRef, pDomBuilder);
    return result;
  }

  /// <summary>
  /// Returns true without reading the measurable or touching the builder.
  /// </summary>
  internal static bool adgt(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArMeasurable* rMeasurable, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static bool adgu(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArTagAndValue* rOccuurence, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adgv(DdCTranslatorExportStrategy_Ar3xNew* self, uint hdDataElementHandle, dsAr21.ArDataElementIRef* rDataElementIRef, dsAr21.ArDataElementPrototypeRef* rDataElementPrototypeRef)
  {
    // Only the prototype reference is passed on to afut. The IRef argument is not read, so callers
    // get no changes to it from this method.
    ushort result = afut(rDataElementPrototypeRef, hdDataElementHandle);
    return result;
  }

  internal static ushort adgx(DdCTranslatorExportStrategy_Ar3xNew* self, uint hdOperationHandle, dsAr21.ArOperationIRef* rOperationIRef, dsAr21.ArOperationPrototypeRef* rOperationPrototypeRef)
  {
    // Has the same forwarding shape as adgv, but for operations. The status from afyb is returned
    // unchanged.
    ushort result = afyb(rOperationPrototypeRef, hdOperationHandle);
    return result;
  }

  internal static bool adhe(DdCTranslatorExportStrategy_Ar3xNew* self, uint ClientPortHandle, uint NotificationPortRefHandle, dsAr21.ArTagAndValue* rNvramNotificationRef, dsAr21.ArTagAndValue* rNvramPortRef, dsAr21.ArRoleBasedPortAssignment* rRoleBasedRPortAssignment, dsAr21.ArRoleBasedPortAssignment* rRoleBasedPPortAssignment)
  {
    bool result = true;
    // The P-port assignment is resolved first, with the notification handle. The R-port assignment
    // follows, with the client handle. Both calls always run, even after the first one fails, so
    // each assignment gets filled when it can. For example, if the first call returns 3 and the
    // second returns 0, the result is still false.
    ushort status = ahgt(rRoleBasedPPortAssignment, NotificationPortRefHandle);
    if (status != 0)
    {
      result = false;
    }
    status = ahgt(rRoleBasedRPortAssignment, ClientPortHandle);
    if (status != 0)
    {
      result = false;
    }
    return result;
  }

  /// <summary>
  /// Dereferences localList without a null check, so the caller must pass a valid pointer to a list
  /// pointer. The list itself is handed to aaun together with the variables.
  /// </summary>
  internal static void adhj(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.qe** localList, df* lstVariables)
  {
    aaun(*localList, lstVariables);
  }

  /// <summary>
  /// Returns false for Ar3xNew, while the Ar3xOld counterpart adjn returns true. This constant is
  /// what separates the two strategies at this decision point.
  /// </summary>
  internal static bool adhk(DdCTranslatorExportStrategy_Ar3xNew* self)
  {
    bool result = false;
    return result;
  }

  /// <summary>
  /// Returns false without reading the filter kind argument.
  /// </summary>
  internal static bool adho(DdCTranslatorExportStrategy_Ar3xNew* self, ATL.bs* rFilterKind)
  {
    bool result = false;
    return result;
  }

  /// <summary>
  /// Has an empty body, so the port group list is not changed.
  /// </summary>
  internal static void adhp(DdCTranslatorExportStrategy_Ar3xNew* self, dsddapi.DSCDDSoftwareComponent* ddComponentObject, dsAr21.qf* pListPortGroups)
  {
  }

  internal static void adhq(DdCTranslatorExportStrategy_Ar3xNew* self, dsddapi.DSCDDSoftwareComponent* ddComponentObject, dsAr21.ArSymbolProps* rSymbolProps)
  {
  }

  /// <summary>
  /// Returns true without writing the symbol properties into the builder.
  /// </summary>
  internal static bool adhr(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArSymbolProps* rSymbolProps, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static void adhs(DdCTranslatorExportStrategy_Ar3xNew* self, dsddapi.DSCDDRunnable* ddRunnableObject, dsAr21.ArArguments* rArguments)
  {
  }

  internal static bool adht(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArArguments* rArguments, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  /// <summary>
  /// This is the Ar3xNew copy of the ushort/bool reader and writer pairs above. Each reader returns
  /// 0 and each writer returns true, with none of the arguments touched.
  /// </summary>
  internal static ushort adhu(DdCTranslatorExportStrategy_Ar3xNew* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rUseETEProtection)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adhv(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArTagAndValue* rUseETEProtection, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adhw(DdCTranslatorExportStrategy_Ar3xNew* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rEnableNeverReceived)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adhx(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArTagAndValue* rEnableNeverReceived, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adhy(DdCTranslatorExportStrategy_Ar3xNew* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rEnableUpdate)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adhz(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArTagAndValue* rEnableUpdate, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adia(DdCTranslatorExportStrategy_Ar3xNew* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rMaxDeltaCounterInit)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adib(DdCTranslatorExportStrategy_Ar3xNew* self, dsAr21.ArTagAndValue* rMaxDeltaCounterInit, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static void adid(DdCTranslatorExportStrategy_Ar3xNew* self, dsddapi.DSCDDScaling* rScaling, dsddapi.DSCListOfCharBuffers** plistSymbol)
  {
  }

  /// <summary>
  /// Is identical to adgr except for the strategy type of self. The status comes from afuh
  /// unchanged.
  /// </summary>
  internal static ushort adiu(DdCTranslatorExportStrategy_Ar3xOld* self, uint hdPort, uint hhCalPrmElement, dsAr21.ArTagAndValue* rCalPrmPrototype, dsAr21.ArCalPrmAccessIRef* rCalPrmAccessIRef)
  {
    ushort result = afuh(rCalPrmAccessIRef, hdPort, hhCalPrmElement);
    return result;
  }

  internal static bool adiv(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArTagAndValue* rCalPrmPrototype, dsAr21.ArCalPrmAccessIRef* rCalPrmAccessIRef, DdCDomDocumentBuilder* pDomBuilder)
  {
    // As in adgs, starting from true makes the result equal to the value that afui returns.
    bool result = true;
    result = result & afui(rCalPrmAccessIRef, pDomBuilder);
    return result;
  }

  internal static bool adiw(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArMeasurable* rMeasurable, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static bool adix(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArTagAndValue* rOccuurence, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  /// <summary>
  /// Forwards only the prototype reference and the handle to afut, just as adgv does.
  /// </summary>
  internal static ushort adiy(DdCTranslatorExportStrategy_Ar3xOld* self, uint hdDataElementHandle, dsAr21.ArDataElementIRef* rDataElementIRef, dsAr21.ArDataElementPrototypeRef* rDataElementPrototypeRef)
  {
    ushort result = afut(rDataElementPrototypeRef, hdDataElementHandle);
    return result;
  }

  /// <summary>
  /// Forwards only the prototype reference and the handle to afyb, just as adgx does.
  /// </summary>
  internal static ushort adja(DdCTranslatorExportStrategy_Ar3xOld* self, uint hdOperationHandle, dsAr21.ArOperationIRef* rOperationIRef, dsAr21.ArOperationPrototypeRef* rOperationPrototypeRef)
  {
    ushort result = afyb(rOperationPrototypeRef, hdOperationHandle);
    return result;
  }

  internal static bool adjh(DdCTranslatorExportStrategy_Ar3xOld* self, uint ClientPortHandle, uint NotificationPortRefHandle, dsAr21.ArTagAndValue* rNvramNotificationRef, dsAr21.ArTagAndValue* rNvramPortRef, dsAr21.ArRoleBasedPortAssignment* rRoleBasedRPortAssignment, dsAr21.ArRoleBasedPortAssignment* rRoleBasedPPortAssignment)
  {
    bool result = true;
    // Uses the same order as adhe: the P-port with the notification handle first, then the R-port
    // with the client handle. Any non-zero status clears the result, but the second call still
    // runs.
    ushort status = ahgt(rRoleBasedPPortAssignment, NotificationPortRefHandle);
    if (status != 0)
    {
      result = false;
    }
    status = ahgt(rRoleBasedRPortAssignment, ClientPortHandle);
    if (status != 0)
    {
      result = false;
    }
    return result;
  }

  /// <summary>
  /// Has an empty body, so the pointer behind rpParameter stays as the caller set it.
  /// </summary>
  internal static void adjl(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArParameterComSpec** rpParameter, uint hdComSpec)
  {
  }

  /// <summary>
  /// Unlike adhj for Ar3xNew, this Ar3xOld version does not pass the list to aaun. The variables
  /// list is left unchanged.
  /// </summary>
  internal static void adjm(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.qe** localList, df* lstVariables)
  {
  }

  /// <summary>
  /// Returns true, which is the opposite of adhk, the Ar3xNew counterpart.
  /// </summary>
  internal static bool adjn(DdCTranslatorExportStrategy_Ar3xOld* self)
  {
    bool result = true;
    return result;
  }

  internal static void adjq(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArTagAndValue* rHandleInvalid)
  {
  }

  internal static bool adjr(DdCTranslatorExportStrategy_Ar3xOld* self, ATL.bs* rFilterKind)
  {
    bool result = false;
    return result;
  }

  internal static void adjs(DdCTranslatorExportStrategy_Ar3xOld* self, dsddapi.DSCDDSoftwareComponent* ddComponentObject, dsAr21.qf* pListPortGroups)
  {
  }

  internal static void adjt(DdCTranslatorExportStrategy_Ar3xOld* self, dsddapi.DSCDDSoftwareComponent* ddComponentObject, dsAr21.ArSymbolProps* rSymbolProps)
  {
  }

  internal static bool adju(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArSymbolProps* rSymbolProps, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static void adjv(DdCTranslatorExportStrategy_Ar3xOld* self, dsddapi.DSCDDRunnable* ddRunnableObject, dsAr21.ArArguments* rArguments)
  {
  }

  internal static bool adjw(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArArguments* rArguments, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  /// <summary>
  /// This is the Ar3xOld copy of the reader and writer pairs: readers return status 0 and writers
  /// return true.
  /// </summary>
  internal static ushort adjx(DdCTranslatorExportStrategy_Ar3xOld* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rUseETEProtection)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adjy(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArTagAndValue* rUseETEProtection, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adjz(DdCTranslatorExportStrategy_Ar3xOld* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rEnableNeverReceived)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adka(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArTagAndValue* rEnableNeverReceived, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adkb(DdCTranslatorExportStrategy_Ar3xOld* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rEnableUpdate)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adkc(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArTagAndValue* rEnableUpdate, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static ushort adkd(DdCTranslatorExportStrategy_Ar3xOld* self, uint ComSpecHandle, dsAr21.ArTagAndValue* rMaxDeltaCounterInit)
  {
    ushort result = 0;
    return result;
  }

  internal static bool adke(DdCTranslatorExportStrategy_Ar3xOld* self, dsAr21.ArTagAndValue* rMaxDeltaCounterInit, DdCDomDocumentBuilder* pDomBuilder)
  {
    bool result = true;
    return result;
  }

  internal static void adkg(DdCTranslatorExportStrategy_Ar3xOld* self, dsddapi.DSCDDScaling* rScaling, dsddapi.DSCListOfCharBuffers** plistSymbol)
  {
  }

  internal static void adki(CMapPtrToPtr* self, void* key, void* newValue)
  {
    *(void**)akfg(self, key) = newValue;
  }

  internal static tagDdSRefProperty* adkt(tagDdSRefProperty* self)
  {
    // Treats the property as an ATL.bs and runs ajbu on it in place. The same pointer is returned
    // so the call can be chained.
    ajbu((ATL.bs*)self);
    return self;
  }

  internal static void adku(tagDdSRefProperty* self)
  {
    // This is the teardown partner of adkt, applied to the same reinterpreted object.
    ajbv((ATL.bs*)self);
  }

  internal static dsddapi.DSCDDBase5* adlc(dsddapi.DSCDDBase5* self, dsddapi.DSCDDBase5* source)
  {
    // Copies from source through the DSCDDBase6 view of both objects. It returns self so the call
    // can be used like an assignment.
    acar((dsddapi.DSCDDBase6*)self, (dsddapi.DSCDDBase6*)source);
    return self;
  }

  internal static dsddapi.vo* adlf(dsddapi.vo* self)
  {
    *(void**)self = null;
    return self;
  }

  internal static void adlg(dsddapi.vo* self)
  {
    // Frees only a non-null pointer, through DDAPIHeapFree. The field is not reset afterwards.
    if (*(void**)self != null)
    {
      DDAPIHeapFree(*(void**)self);
    }
  }

  internal static ushort** adlh(dsddapi.vo* self)
  {
    // Returns the address of the held pointer, reinterpreted as ushort**. This lets a caller write
    // a newly allocated buffer straight into the slot that adlg later frees.
    ushort** result = (ushort**)self;
    return result;
  }

  internal static void* adlv(tagDdSRefProperty* self, uint flags)
  {
    // Always runs the teardown (adku) first. Bit 0 of flags then decides whether the memory is
    // also released. For example, flags=1 tears down and deletes, while flags=0 only tears down.
    // The original pointer is returned in both cases.
    adku(self);
    if ((flags & 1u) != 0u)
    {
      delete((void*)self);
    }
    return (void*)self;
  }

  internal static void admg(DdCMakeTmpDispatcher* self)
  {
    // Forwards to aivo, treating the temporary dispatcher as its DdCDdDispatcher base.
    aivo((DdCDdDispatcher*)self);
  }

  internal static dsddapi.vs* admp(dsddapi.vs* self, dsddapi.DSCHandleSList** pSListHead)
  {
    *(void**)self = null;
    adms(self, pSListHead);
    return self;
  }

  internal static void admq(dsddapi.vs* self)
  {
    // Releases the owned list with abyr(list, 1) only when one is held.
    dsddapi.DSCHandleSList* list = *(dsddapi.DSCHandleSList**)self;
    if (list != null)
    {
      abyr(list, 1u);
    }
  }

  internal static void adms(dsddapi.vs* self, dsddapi.DSCHandleSList** pSListHead)
  {
    // Any list already held is released first, so replacing it does not leave it behind.
    dsddapi.DSCHandleSList* list = *(dsddapi.DSCHandleSList**)self;
    if (list != null)
    {
      abyr(list, 1u);
    }
    *(dsddapi.DSCHandleSList**)self = *pSListHead;
    *pSListHead = null;
    admr(self);
  }

  internal static int admt(uint uAugend, uint uAddend, uint* puResult)
  {
    int hr;
    // With unsigned arithmetic, an overflowing sum wraps around and ends up smaller than either
    // operand. For example, 0xFFFFFFFF + 2 wraps to 1, which is less than 2. On overflow, puResult
    // is not written.
    if (uAugend + uAddend < uAddend)
    {
      hr = -2147024362;
    }
    else
    {
      *puResult = uAugend + uAddend;
      hr = 0;
    }
    return hr;
  }

  internal static int admu(uint uMultiplicand, uint uMultiplier, uint* puResult)
  {
    int hr;
    // Widening both operands to 64 bits means the product itself cannot overflow. For example,
    // 65536 × 65536 = 4294967296 exceeds the uint maximum, so the error code is returned and
    // puResult is left as it was.
    ulong product = (ulong)uMultiplicand * (ulong)uMultiplier;
    if (product <= 4294967295ul)
    {
      *puResult = (uint)product;
      hr = 0;
    }
    else
    {
      hr = -2147024362;
    }
    return hr;
  }

  internal static bw* zya(bw* self, int @null)
  {
    *(void**)self = null;
    if (@null != 0)
    {
      _com_issue_error(-2147467261);
    }
    return self;
  }

  internal static rw* adnn(rw* self, int @null)
  {
    // Rejects a non-zero argument before aboq is called. Only a zero value reaches the assignment
    // of null.
    if (@null != 0)
    {
      _com_issue_error(-2147467261);
    }
    rw* result = aboq(self, null);
    return result;
  }

  internal static bool adno(rw* self)
  {
    // Returns true exactly when the wrapped pointer is non-null.
    return *(void**)self != null;
  }

  internal static bool adnp(int @null, ca* self)
  {
    // Has the same zero-argument guard as zya. Once the guard passes, it compares self against 0
    // through aaan.
    if (@null != 0)
    {
      _com_issue_error(-2147467261);
    }
    bool result = aaan(self, 0);
    return result;
  }

  internal static bool adnr(int @null, rw* self)
  {
    // Has the same guard as adnp, and then compares against 0 through abpo.
    if (@null != 0)
    {
      _com_issue_error(-2147467261);
    }
    bool result = abpo(self, 0);
    return result;
  }

  internal static void adot(vu* self, uint key, dsAr21.ArPortPrototypes* newValue)
  {
    *(dsAr21.ArPortPrototypes**)ados(self, key) = newValue;
  }

  internal static vu.CAssoc* adpk(vu.CAssoc* self, uint key)
  {
    // Sets up the pair part of the association; the key is written through adpl.
    adpl((vu.CPair*)self, key);
    return self;
  }

  internal static vu.CPair* adpl(vu.CPair* self, uint keyval)
  {
    *(uint*)self = keyval;
    return self;
  }

  internal static std.wh* adsb(std.wg* self, std.wh* iterator)
  {
    // adtv reinterprets a node as a pointer to its first field. Dereferencing it therefore reads
    // the head node's first link, so this iterator starts one step past the head. adsc instead
    // positions an iterator at the head itself. adsi, adsp and adsw repeat this pattern for the
    // other three list types.
    adtb(iterator, *adtv(*(std.xb._Node**)self), (std.xa*)self);
    return iterator;
  }

  internal static std.wh* adsc(std.wg* self, std.wh* iterator)
  {
    // Uses the stored head node directly, without following its link.
    adtb(iterator, *(std.xb._Node**)self, (std.xa*)self);
    return iterator;
  }

  internal static std.wj* adsi(std.wi* self, std.wj* iterator)
  {
    adtf(iterator, *adub(*(std.xd._Node**)self), (std.xc*)self);
    return iterator;
  }

  internal static std.wj* adsj(std.wi* self, std.wj* iterator)
  {
    adtf(iterator, *(std.xd._Node**)self, (std.xc*)self);
    return iterator;
  }

  internal static std.wl* adsp(std.wk* self, std.wl* iterator)
  {
    adtj(iterator, *aduh(*(std.xf._Node**)self), (std.xe*)self);
    return iterator;
  }

  internal static std.wl* adsq(std.wk* self, std.wl* iterator)
  {
    adtj(iterator, *(std.xf._Node**)self, (std.xe*)self);
    return iterator;
  }

  internal static std.wn* adsw(std.wm* self, std.wn* iterator)
  {
    adtn(iterator, *adun(*(std.xh._Node**)self), (std.xg*)self);
    return iterator;
  }

  internal static std.wn* adsx(std.wm* self, std.wn* iterator)
  {
    adtn(iterator, *(std.xh._Node**)self, (std.xg*)self);
    return iterator;
  }

  internal static std.wh* adtb(std.wh* self)
  {
    // Initializes the iterator through its std.wc base and returns self.
    adup((std.wc*)self);
    return self;
  }

  internal static dsAr21.ArModeSwitchComSpec** adtc(std.wh* self)
  {
    // Reads the element address through aduq on the base iterator. adtg, adtk and adto do the same
    // for the other ComSpec types.
    dsAr21.ArModeSwitchComSpec** result = aduq((std.wc*)self);
    return result;
  }

  internal static bool adte(std.wc* self, std.wc* _Right)
  {
    // Inequality is the negation of adur, which compares only the node pointers.
    return !adur(self, _Right);
  }

  internal static std.wj* adtf(std.wj* self)
  {
    adus((std.wd*)self);
    return self;
  }

  internal static dsAr21.ArEventSenderComSpec** adtg(std.wj* self)
  {
    dsAr21.ArEventSenderComSpec** result = adut((std.wd*)self);
    return result;
  }

  internal static bool adti(std.wd* self, std.wd* _Right)
  {
    return !aduu(self, _Right);
  }

  internal static std.wl* adtj(std.wl* self)
  {
    aduv((std.we*)self);
    return self;
  }

  internal static dsAr21.ArServerComSpec** adtk(std.wl* self)
  {
    dsAr21.ArServerComSpec** result = aduw((std.we*)self);
    return result;
  }

  internal static bool adtm(std.we* self, std.we* _Right)
  {
    return !adux(self, _Right);
  }

  internal static std.wn* adtn(std.wn* self)
  {
    aduy((std.wf*)self);
    return self;
  }

  internal static dsAr21.ArDataSenderComSpec** adto(std.wn* self)
  {
    dsAr21.ArDataSenderComSpec** result = aduz((std.wf*)self);
    return result;
  }

  internal static bool adtq(std.wf* self, std.wf* _Right)
  {
    return !adva(self, _Right);
  }

  internal static void adts(std.wg* self)
  {
    advc(self);
  }

  internal static std.xb._Node** adtv(std.xb._Node* _Pnode)
  {
    // Returns the node's own address as a pointer to its first field. Callers dereference it to
    // follow the link.
    return (std.xb._Node**)_Pnode;
  }

  internal static std.wo* adtw(std.wo* self)
  {
    // Returns self without doing anything; the copy overload below also ignores source.
    return self;
  }

  internal static std.wo* adtw(std.wo* self, std.wo* source)
  {
    return self;
  }

  internal static void adty(std.wi* self)
  {
    advj(self);
  }

  internal static std.xd._Node** adub(std.xd._Node* _Pnode)
  {
    return (std.xd._Node**)_Pnode;
  }

  internal static std.wr* aduc(std.wr* self)
  {
    return self;
  }

  internal static std.wr* aduc(std.wr* self, std.wr* source)
  {
    return self;
  }

  internal static void adue(std.wk* self)
  {
    advq(self);
  }

  internal static std.xf._Node** aduh(std.xf._Node* _Pnode)
  {
    return (std.xf._Node**)_Pnode;
  }

  internal static std.wu* adui(std.wu* self)
  {
    return self;
  }

  internal static std.wu* adui(std.wu* self, std.wu* source)
  {
    return self;
  }

  internal static void aduk(std.wm* self)
  {
    advx(self);
  }

  internal static std.xh._Node** adun(std.xh._Node* _Pnode)
  {
    return (std.xh._Node**)_Pnode;
  }

  internal static std.wx* aduo(std.wx* self)
  {
    return self;
  }

  internal static std.wx* aduo(std.wx* self, std.wx* source)
  {
    return self;
  }

  /// <summary>
  /// Forwards the node and owning list to the base iterator setup in adup, so the iterator records
  /// both.
  /// </summary>
  internal static std.wh* adtb(std.wh* self, std.xb._Node* _Pnode, std.xa* _Plist)
  {
    adup((std.wc*)self, _Pnode, _Plist);
    return self;
  }

  internal static std.wh* adtd(std.wh* self)
  {
    adwd((std.wc*)self);
    return self;
  }

  internal static std.wc* adup(std.wc* self)
  {
    adwe((std.xm*)self);
    return self;
  }

  internal static dsAr21.ArModeSwitchComSpec** aduq(std.wc* self)
  {
    // Reads the current node and lets adve produce the address of the element it holds.
    dsAr21.ArModeSwitchComSpec** result = adve(*(std.xb._Node**)self);
    return result;
  }

  internal static bool adur(std.wc* self, std.wc* _Right)
  {
    // Two iterators are equal when their first pointer fields match. The owning list is not
    // compared.
    return *(void**)self == *(void**)_Right;
  }

  internal static std.wj* adtf(std.wj* self, std.xd._Node* _Pnode, std.xc* _Plist)
  {
    // Has the same forwarding as adtb, but for the event sender iterator, through adus.
    adus((std.wd*)self, _Pnode, _Plist);
    return self;
  }

  internal static std.wj* adth(std.wj* self)
  {
    // Runs adwg on the base view and returns self.
    adwg((std.wd*)self);
    return self;
  }
}
