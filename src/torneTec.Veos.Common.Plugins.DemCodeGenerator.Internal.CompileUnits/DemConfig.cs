/*
 * Turns the IDem configuration model into the DEM configuration header when the generated file is
 * saved. OnFileSaving first checks for fatal conditions: no DTCs, unequal event and DTC counts, a
 * non-ISO 14229-1 DTC type, and oversized codes. Each fatal case submits a message and then throws
 * DemCodeGeneratorException, while lesser problems only submit a message. It then builds its
 * tables in a fixed order: the sorted DTC group list, the DTC rows (each pointing at a group), the
 * operation cycle rows, and the event rows. Event rows point by index into the DTC, cycle and
 * counter-based debounce tables, so those lookups must be filled first. All #define output is
 * added last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Exceptions;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Messages;
using CodeGeneration = torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;

namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Internal.CompileUnits
{
    using System.Linq;

    internal class DemConfig : CodeGeneration.GeneratedCodeModule
    {
        /// <summary>
        /// The model read by OnFileSaving, set once by the constructor and only read afterwards.
        /// </summary>
        private readonly IDem demConfig = null;

        /// <summary>
        /// Registers the module under the name "DemConfig" with the given generator; no header
        /// content is built until the file is saved.
        /// </summary>
        public DemConfig(ICodeGenerator generator, IDem myDem)
            : base("DemConfig", generator)
        {
            demConfig = myDem;
        }

        /// <summary>
        /// All header defines are added at the end of this method, after every validation, so a
        /// thrown exception leaves the Defines collection without any output from this run.
        /// </summary>
        protected override void OnFileSaving()
        {
            ((CCodeFile)GeneratedCodeFile.HeaderFile).FileHeaderComment.Description = "This file contains the configuration for the Diagnostic Event Manager (DEM) basic software module.";

            // These counts are cast to uint and reused at the end as the DEM_NUMBER_OF_* define
            // values.
            uint numOfEvents = (uint)demConfig.DemConfigSet.DemEventParameter.Count;
            uint numOfDtcs = (uint)demConfig.DemConfigSet.DemDTCClass.Count;
            uint numOfOperationCycles = (uint)demConfig.DemGeneral.DemOperationCycleTgt.Count;

            // Zero DTCs is fatal, and together with the next check this also rejects a
            // configuration with zero events.
            if (numOfDtcs == 0)
            {
                new NoDtcsDefined().Submit();
                throw new DemCodeGeneratorException("No DTCs defined!");
            }

            // Only the two counts are compared here; which DTC an event uses is resolved later per
            // event through its DTC class reference.
            if (numOfEvents != numOfDtcs)
            {
                new EventIdToDtcRelationshipMismatch().Submit();
                throw new DemCodeGeneratorException("The DEM implementation supports only a one to one relationship between EventIds and DTCs.");
            }

            // Any other DTC format setting is rejected before any table is built.
            if (demConfig.DemGeneral.DemTypeOfDTCSupported != EnumDemTypeOfDTCSupported.DEM_ISO14229_1)
            {
                new TypeOfDtcUnsupported().Submit();
                throw new DemCodeGeneratorException("Only ISO14229-1 conform types of DTCs supported.");
            }

            // create a sorted list of DTCs and grooup
            List<long> dtcList = new List<long>();
            // Group codes are limited to 24 bits because every code is printed as six hex digits;
            // duplicate group values are not removed and stay in the list.
            foreach (IDemGroupOfDTC grp in demConfig.DemConfigSet.DemGroupOfDTC)
            {
                if (grp.DemGroupDTCs > 0xffffff)
                {
                    new DtcTooLarge(grp.GetName()).Submit();
                    throw new DemCodeGeneratorException("DTC group too large.");
                }

                dtcList.Add(grp.DemGroupDTCs);
            }

            // The value 0 and the value 0xffffff are forced into the list so that the range search
            // over adjacent pairs brackets every DTC from 0 to 0xffffff; a missing bound only
            // raises a message.
            if (!dtcList.Contains(0))
            {
                dtcList.Add(0);
                new DtcGroupMissing("DEM_DTC_GROUP_EMISSION_REL_DTCS").Submit();
            }

            if (!dtcList.Contains(0xffffff))
            {
                dtcList.Add(0xffffff);
                new DtcGroupMissing("DEM_DTC_GROUP_ALL_DTCS").Submit();
            }

            // Ascending order is needed so that neighbouring entries form the ranges used for
            // group assignment; for example, configured groups {0x100000} become [0x000000,
            // 0x100000, 0xffffff].
            dtcList.Sort();

            // write dtc groups configuration
            CCodeExpressionCollection dtcGroups = new CCodeExpressionCollection();
            dtcGroups.NumberOfColumns = 1;
            // The stored long is cast to ulong only for hex formatting; the labelled entries mark
            // the two forced boundary groups.
            foreach (long tmp in dtcList)
            {
                ulong dtc = (ulong)tmp;

                if (dtc == 0)
                {
                    // The format string pads to six lower-case hex digits, so 0 prints as 0x000000
                    // and 1048576 as 0x100000.
                    dtcGroups.Add(new CCodePrimitiveExpression(string.Format("0x{0:x6}", dtc), CCodeBaseType.UInt32, "DEM_DTC_GROUP_EMISSION_REL_DTCS"));
                }
                else if (dtc == 0xffffff)
                {
                    dtcGroups.Add(new CCodePrimitiveExpression(string.Format("0x{0:x6}", dtc), CCodeBaseType.UInt32, "DEM_DTC_GROUP_ALL_DTCS"));
                }
                else
                {
                    dtcGroups.Add(new CCodePrimitiveExpression(string.Format("0x{0:x6}", dtc), CCodeBaseType.UInt32));
                }
            }

            // write dtc configuration                
            CCodeExpressionCollection dtcs = new CCodeExpressionCollection();
            dtcs.NumberOfColumns = 1;
            // Maps each DTC code to its row position in DEM_DTCS, which event rows use to
            // reference their DTC; a repeated DemDTC value makes Dictionary.Add throw.
            Dictionary<long, uint> dtcDictionary = new Dictionary<long, uint>();
            uint dtcArrayIndex = 0;
            foreach (IDemDTCClass dtc in demConfig.DemConfigSet.DemDTCClass)
            {
                // The same 24-bit limit as for group codes applies to each DTC.
                if (dtc.DemDTC > 0xffffff)
                {
                    new DtcTooLarge(dtc.GetName()).Submit();
                    throw new DemCodeGeneratorException("DTC too large.");
                }

                CCodeExpressionCollection config = new CCodeExpressionCollection();
                config.NumberOfColumns = 1;

                // Each DTC row holds, in order: code, group, kind, severity, initial status,
                // storage enable.
                config.Add(new CCodePrimitiveExpression(string.Format("0x{0:x6}", dtc.DemDTC), CCodeBaseType.UInt32, "Diagnostic trouble code (DTC)."));

                // Finds the first adjacent pair with low <= DTC <= high and stores low as the
                // group. With [0, 0x100000, 0xffffff], DTC 0x123456 gets group 0x100000 and DTC
                // 0x050000 gets group 0.
                for (int curGrpDtc = 0; curGrpDtc < dtcList.Count - 1; curGrpDtc++)
                {
                    if ((dtc.DemDTC >= dtcList[curGrpDtc]) && (dtc.DemDTC <= dtcList[curGrpDtc + 1]))
                    {
                        // A DTC equal to a group value raises a message but is still assigned.
                        // Because pairs are tried in order, DTC 0x100000 matches (0, 0x100000)
                        // first and gets group 0.
                        if ((dtc.DemDTC == dtcList[curGrpDtc]) || (dtc.DemDTC == dtcList[curGrpDtc + 1]))
                        {
                            new DtcOvershadowedByDtcGroup(dtc.GetName()).Submit();
                        }

                        config.Add(new CCodePrimitiveExpression(string.Format("0x{0:x6}", dtcList[curGrpDtc]), CCodeBaseType.UInt32, "Corresponding group of DTCs."));
                        break;
                    }
                }

                // The index follows the order of DemDTCClass, so the third DTC class is row 2.
                dtcDictionary.Add(dtc.DemDTC, dtcArrayIndex);
                ++dtcArrayIndex;

                // The kind is written as its enum member name.
                config.Add(new CCodePrimitiveExpression(dtc.DemDTCKind.ToString(), "Kind of DTC (OBD relevant or not)."));

                // Any setting other than an explicit no-severity value raises a message, because
                // the emitted severity below is fixed for every DTC.
                if (dtc.DemDTCSeverity == null || dtc.DemDTCSeverity != EnumDemDTCSeverity.DEM_DTC_SEV_NO_SEVERITY)
                {
                    new DtcSeverityNotSupported(dtc.GetName()).Submit();
                }

                config.Add(new CCodePrimitiveExpression("DEM_SEVERITY_NO_SEVERITY", "DTC severity."));

                // A fixed initial status value that is the same for every DTC row.
                config.Add(new CCodePrimitiveExpression("0x50", CCodeBaseType.UInt8, "DTC status according to ISO14229-1 appendix D4."));

                config.Add(new CCodePrimitiveExpression("TRUE", "Enable DTC storage."));

                dtcs.Add(config);
            }

            // write operation cycle configuration
            CCodeExpressionCollection operationCycle = new CCodeExpressionCollection();
            operationCycle.NumberOfColumns = 1;
            Dictionary<string, uint> operationCycleDictionary = new Dictionary<string, uint>();
            if (numOfOperationCycles == 0)
            {
                CCodeExpressionCollection config = new CCodeExpressionCollection();

                config.Add(new CCodePrimitiveExpression("0"));
                config.Add(new CCodePrimitiveExpression("0"));
            }
            else
            {
                // cycleIdx is the row position in DEM_OPERATION_CYCLES. The dictionary is keyed by
                // container name, so two cycles with the same name make Dictionary.Add throw.
                uint cycleIdx = 0;
                foreach (IDemOperationCycleTgt cycle in demConfig.DemGeneral.DemOperationCycleTgt)
                {
                    CCodeExpressionCollection config = new CCodeExpressionCollection();
                    config.NumberOfColumns = 1;

                    operationCycleDictionary.Add(cycle.GetName(), cycleIdx);

                    // Each cycle row holds the cycle identifier as its enum name and a start
                    // state.
                    config.Add(new CCodePrimitiveExpression(cycle.DemOperationCycle.ToString(), "Identification of operation cycle."));
                    config.Add(new CCodePrimitiveExpression("DEM_CYCLE_STATE_START", "Operation cycle state."));
                    operationCycle.Add(config);

                    ++cycleIdx;
                }
            }

            // write debounce algorithms
            CCodeExpressionCollection events = new CCodeExpressionCollection();
            CCodeExpressionCollection debounceCounters = new CCodeExpressionCollection();
            events.NumberOfColumns = 1;
            debounceCounters.NumberOfColumns = 1;

            // Counts the counter-based debounce rows added so far. It serves both as the index of
            // the next DEM_PDB_COUNTER_BASED row and, at the end, as that table's count.
            uint debounceAlgoIdx = 0;

            // Every branch below adds the same number of fields (healing adds four, debounce adds
            // two, with placeholders where unused), so each DEM_EVENTS row has the same column
            // layout.
            foreach (IDemEventParameter evtParam in demConfig.DemConfigSet.DemEventParameter)
            {
                // write general event parameter information
                CCodeExpressionCollection evtStatus = new CCodeExpressionCollection();
                evtStatus.NumberOfColumns = 1;

                evtStatus.Add(new CCodePrimitiveExpression(evtParam.DemEventID.ToString(), new CCodeTypeReference("Dem_EventIdType"), "Unique identifier of the event."));

                // A blank reference is fatal because each event needs a DTC row index.
                if (String.IsNullOrWhiteSpace(evtParam.DemDTCClassRef))
                {
                    new DtcReferenceMissing(evtParam.GetName()).Submit();
                    throw new DemCodeGeneratorException("DTC class reference for event is missing!");
                }

                // The reference path is resolved against the model, and the target must be a DTC
                // class; any other result, including no match, is fatal.
                object refValue = demConfig.GetReferenceTarget(evtParam.DemDTCClassRef);

                if (refValue is IDemDTCClass)
                {
                    // Translates the referenced DTC code into its DEM_DTCS row index via
                    // dtcDictionary, so an event referencing the second DTC class gets 1.
                    evtStatus.Add(new CCodePrimitiveExpression(dtcDictionary[((IDemDTCClass)refValue).DemDTC].ToString(), CCodeBaseType.UInt32, "Reference to DTC."));
                }
                else
                {
                    new NoDtcReferenceDefined(evtParam.GetName()).Submit();
                    throw new DemCodeGeneratorException("Uncorrect DTC class reference!");
                }

                // Every kind other than SWC is emitted as BSW.
                if (evtParam.DemEventKind == EnumDemEventKind.DEM_EVENT_KIND_SWC)
                {
                    evtStatus.Add(new CCodePrimitiveExpression("DEM_EVENT_KIND_SWC", "Event comes from application."));
                }
                else
                {
                    evtStatus.Add(new CCodePrimitiveExpression("DEM_EVENT_KIND_BSW", "Event comes from BSW."));
                }

                evtStatus.Add(new CCodePrimitiveExpression("DEM_DTC_ORIGIN_PRIMARY_MEMORY", "Event destination memory."));

                // The priority is taken from the event's class and written as its string form.
                evtStatus.Add(new CCodePrimitiveExpression(evtParam.DemEventClass.DemEventPriority.ToString(), CCodeBaseType.UInt8, "Event priority."));

                if (evtParam.DemEventClass.DemHealingAllowed)
                {
                    evtStatus.Add(new CCodePrimitiveExpression("TRUE", "Healing allowed."));

                    // A missing healing counter defaults to 0 as the start value.
                    long? healCycleCounter = evtParam.DemEventClass.DemHealingCycleCounter;
                    if (!healCycleCounter.HasValue)
                    {
                        healCycleCounter = 0;
                    }

                    evtStatus.Add(new CCodePrimitiveExpression(healCycleCounter.ToString(), CCodeBaseType.UInt8, "Healing cycle counter start value."));
                    evtStatus.Add(new CCodePrimitiveExpression("0", CCodeBaseType.UInt8, "Healing cycle counter run-time value."));

                    // The healing cycle must name one of the configured operation cycles. The
                    // match is by container name against operationCycleDictionary, and no match is
                    // fatal.
                    refValue = demConfig.GetReferenceTarget(evtParam.DemEventClass.DemHealingCycleRef);

                    bool found = false;
                    if (refValue is IDemOperationCycleTgt)
                    {
                        string key = (refValue as IDemOperationCycleTgt).GetName();
                        if (operationCycleDictionary.ContainsKey(key))
                        {
                            evtStatus.Add(new CCodePrimitiveExpression(operationCycleDictionary[key].ToString(), CCodeBaseType.UInt8, "Reference to healing cycle."));
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        new NoHealingCycleDefined(evtParam.GetName()).Submit();
                        throw new DemCodeGeneratorException("Uncorrect healing cycle reference!");
                    }
                }
                else
                {
                    evtStatus.Add(new CCodePrimitiveExpression("FALSE", "Healing disabled."));
                    evtStatus.Add(new CCodePrimitiveExpression("0", CCodeBaseType.UInt8, "Healing cycle counter start value."));
                    evtStatus.Add(new CCodePrimitiveExpression("0", CCodeBaseType.UInt8, "Healing cycle counter run-time value."));
                    evtStatus.Add(new CCodePrimitiveExpression("0", CCodeBaseType.UInt8, "Reference to healing cycle."));
                }

                // Every event needs a valid operation cycle reference. With no operation cycles
                // configured the dictionary is empty, so the first event fails here.
                refValue = demConfig.GetReferenceTarget(evtParam.DemEventClass.DemOperationCycleRef);

                bool found2 = false;
                if (refValue is IDemOperationCycleTgt)
                {
                    string key = (refValue as IDemOperationCycleTgt).GetName();
                    if (operationCycleDictionary.ContainsKey(key))
                    {
                        evtStatus.Add(new CCodePrimitiveExpression(operationCycleDictionary[key].ToString(), CCodeBaseType.UInt8, "Reference to operation cycle."));
                        found2 = true;
                    }
                }

                if (!found2)
                {
                    new NoOperationCycleDefined(evtParam.GetName()).Submit();
                    throw new DemCodeGeneratorException("Uncorrect operation cycle reference!");
                }

                // A missing or empty predebounce list produces the disabled marker and an index
                // placeholder.
                if (evtParam.DemEventClass.DemPredebounceAlgorithmClass == null || evtParam.DemEventClass.DemPredebounceAlgorithmClass.Count == 0)
                {
                    evtStatus.Add(new CCodePrimitiveExpression("DEM_PRE_DEBOUNCE_DISABLED", "No debouncing algorithm used."));
                    evtStatus.Add(new CCodePrimitiveExpression("0", CCodeBaseType.UInt8, "Unused."));
                }
                else
                {
                    // check if just one debounce algorithm is used
                    IDemPredebounceAlgorithmClass curDebounce = evtParam.DemEventClass.DemPredebounceAlgorithmClass[0];
                    // Only the first algorithm is used; extra entries raise a message but are
                    // otherwise ignored.
                    if (evtParam.DemEventClass.DemPredebounceAlgorithmClass.Count > 1)
                    {
                        new MultiplePredebouncAlgorithms(evtParam.GetName()).Submit();
                    }

                    switch (curDebounce.ChoiceDemPredebounceAlgorithmClass)
                    {
                        case EnumDemPredebounceAlgorithmClass.DemPreDebounceCounterBased:
                            {
                                // Exactly one counter-based sub-container is required, and any
                                // other count is treated as a corrupt configuration.
                                if (curDebounce.DemPreDebounceCounterBased.Count == 1)
                                {
                                    CCodeExpressionCollection config = new CCodeExpressionCollection();
                                    config.NumberOfColumns = 1;

                                    IDemPreDebounceCounterBased counterBasedConfig = curDebounce.DemPreDebounceCounterBased[0];

                                    // The step sizes are written as their string form; the jump
                                    // flags go through GetTrueFalseString.
                                    config.Add(new CCodePrimitiveExpression(counterBasedConfig.DemCountInStepSize.ToString(), CCodeBaseType.UInt8, "Step size for incrementation of FDC (PREFAILED)."));
                                    config.Add(new CCodePrimitiveExpression(counterBasedConfig.DemCountOutStepSize.ToString(), CCodeBaseType.UInt8, "Step size for decrementation of FDC (PREPASSED)."));
                                    config.Add(new CCodePrimitiveExpression(GetTrueFalseString(counterBasedConfig.DemJumpDown), "Activation of jump-down behavior."));
                                    config.Add(new CCodePrimitiveExpression(GetTrueFalseString(counterBasedConfig.DemJumpUp), "Activation of jump-up behavior."));
                                    // The run-time counter is signed and starts at 0, so it can
                                    // count down as well as up.
                                    config.Add(new CCodePrimitiveExpression("0", CCodeBaseType.SInt8, "Debounce counter run-time value."));

                                    debounceCounters.Add(config);

                                    evtStatus.Add(new CCodePrimitiveExpression("DEM_PRE_DEBOUNCE_COUNTER_BASED", "Counter-based debouncing algorithm from DEM."));
                                    // Points the event at the row just added. The first
                                    // counter-based event gets 0 and the second gets 1, while
                                    // events using other algorithms do not consume an index.
                                    evtStatus.Add(new CCodePrimitiveExpression(debounceAlgoIdx, CCodeBaseType.UInt8, "Reference to predebounce algorithm data."));

                                    debounceAlgoIdx++;
                                }
                                else
                                {
                                    new DemConfigCorrupt().Submit();
                                    throw new DemCodeGeneratorException("DEM configuration corrupt!");
                                }

                                break;
                            }

                        case EnumDemPredebounceAlgorithmClass.DemPreDebounceMonitorInternal:
                            {
                                if (curDebounce.DemPreDebounceMonitorInternal.Count == 1)
                                {
                                    // Monitor-internal debouncing needs no data row, so only the
                                    // marker and an unused index are written.
                                    evtStatus.Add(new CCodePrimitiveExpression("DEM_NO_PRE_DEBOUNCE", "Monitor function internal debouncing."));
                                    evtStatus.Add(new CCodePrimitiveExpression("0", CCodeBaseType.UInt8, "Unused."));
                                }
                                else
                                {
                                    new DemConfigCorrupt().Submit();
                                    throw new DemCodeGeneratorException("DEM configuration corrupt!");
                                }

                                break;
                            }

                        // Unknown algorithm kinds fall back to disabled debouncing with a message
                        // instead of failing generation.
                        default:
                            {
                                evtStatus.Add(new CCodePrimitiveExpression("DEM_PRE_DEBOUNCE_DISABLED", "No debouncing algorithm used."));
                                evtStatus.Add(new CCodePrimitiveExpression("0", CCodeBaseType.UInt8, "Unused."));

                                new UnsupportedPredebouncAlgorithms(curDebounce.ChoiceDemPredebounceAlgorithmClass.ToString(), evtParam.GetName()).Submit();

                                break;
                            }
                    }
                }

                // A fixed extended status value that is the same for every event row.
                evtStatus.Add(new CCodePrimitiveExpression("0x10", CCodeBaseType.UInt8, "Event status extended."));
                evtStatus.Add(new CCodePrimitiveExpression("TRUE", "Enable diagnostic event update."));

                events.Add(evtStatus);
            }

            // add debounce counter if no algorithm type for predebouncing defined
            if (debounceAlgoIdx == 0)
            {
                // When no counter-based algorithm exists, one row of five zeros, matching the five
                // fields of a real row, keeps DEM_PDB_COUNTER_BASED non-empty, while
                // DEM_NUMBER_OF_PDB_COUNTER_BASED_ALGS still reports 0.
                CCodeExpressionCollection config = new CCodeExpressionCollection();
                config.Add(new CCodePrimitiveExpression("0"));
                config.Add(new CCodePrimitiveExpression("0"));
                config.Add(new CCodePrimitiveExpression("0"));
                config.Add(new CCodePrimitiveExpression("0"));
                config.Add(new CCodePrimitiveExpression("0"));

                debounceCounters.Add(config);
            }

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Enable / disable debug output."));
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Enabled if the AR SWC description of the Diagnostic Event Manager is available, so that the DEM-to-RTE API is generated by the RTE."));
            // The RTE interface is switched on exactly when DemRteBswCompName is not blank.
            CCodeDefineStatement defineStatement = new CCodeDefineStatement("DEM_RTE_INTERFACE", new CCodePrimitiveExpression(GetOnOffString(!String.IsNullOrWhiteSpace(demConfig.DemGeneral.DemRteBswCompName))));
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Enable / disable development error detection."));
            // Passes the boolean model flag through GetOnOffString to get STD_ON or STD_OFF.
            defineStatement = new CCodeDefineStatement("DEM_DEV_ERROR_DETECT", new CCodePrimitiveExpression(GetOnOffString(demConfig.DemGeneral.DemDevErrorDetect)));
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Switches the version info API on or off."));
            defineStatement = new CCodeDefineStatement("DEM_VERSION_INFO_API", new CCodePrimitiveExpression(GetOnOffString(demConfig.DemGeneral.DemVersionInfoApi)));
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);

            // Groups the five count defines under one leading comment.
            CCodeMultiDefineStatement multiDefineStatement = new CCodeMultiDefineStatement();
            multiDefineStatement.PreStatements.Add(new CCodeEmptyStatement());
            multiDefineStatement.PreStatements.Add(new CCodeCommentStatement("Number of AUTOSAR containers DemEventParameter, DemDTCClass, DemGroupOfDTC, DemOperationCycleTgt referenced by DemConfigSet and DemGeneral, respectively."));
            multiDefineStatement.Defines.Add(new CCodeDefineStatement("DEM_NUMBER_OF_EVENTS", new CCodePrimitiveExpression(numOfEvents)));
            multiDefineStatement.Defines.Add(new CCodeDefineStatement("DEM_NUMBER_OF_DTCS", new CCodePrimitiveExpression(numOfDtcs)));
            // This count includes the forced 0 and 0xffffff entries and any duplicate group
            // values.
            multiDefineStatement.Defines.Add(new CCodeDefineStatement("DEM_NUMBER_OF_DTC_GROUPS", new CCodePrimitiveExpression(dtcList.Count)));
            multiDefineStatement.Defines.Add(new CCodeDefineStatement("DEM_NUMBER_OF_OPERATION_CYCLES", new CCodePrimitiveExpression(numOfOperationCycles)));
            // The count of counter-based rows only, excluding the placeholder row added when there
            // are none.
            multiDefineStatement.Defines.Add(new CCodeDefineStatement("DEM_NUMBER_OF_PDB_COUNTER_BASED_ALGS", new CCodePrimitiveExpression(debounceAlgoIdx)));
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(multiDefineStatement);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Different DTC groups sorted in increasing order. The DTC group values must be disjunct from the DTC values."));
            // Emits the sorted group list built earlier as a one-column initializer.
            defineStatement = new CCodeDefineStatement("DEM_DTC_GROUPS", dtcGroups);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Structure with implementation specific data and data from the AUTOSAR container DemDTCClass."));
            // Emits the DTC rows in DemDTCClass order, which is the order the event rows index
            // into.
            defineStatement = new CCodeDefineStatement("DEM_DTCS", dtcs);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Operation cycle structure with implementation specific data and data from the AUTOSAR container DemOperationCycleTgt."));
            // Emits the cycle rows in DemOperationCycleTgt order, matching the indices stored in
            // operationCycleDictionary.
            defineStatement = new CCodeDefineStatement("DEM_OPERATION_CYCLES", operationCycle);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Event structure with implementation specific data and data from the AUTOSAR containers DemEventParameter and DemEventClass."));
            // Emits one row per DemEventParameter in configuration order.
            defineStatement = new CCodeDefineStatement("DEM_EVENTS", events);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeEmptyStatement());

            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(new CCodeCommentStatement("Structure with implementation specific data and data from the AUTOSAR container DemPreDebounceCounterBased."));
            // Emits the counter-based debounce rows, or the single placeholder row.
            defineStatement = new CCodeDefineStatement("DEM_PDB_COUNTER_BASED", debounceCounters);
            ((CCodeFile)GeneratedCodeFile.HeaderFile).Defines.Add(defineStatement);
        }

        /// <summary>
        /// Maps a boolean to the STD_ON or STD_OFF macro name used as a define value.
        /// </summary>
        private string GetOnOffString(bool value)
        {
            string retVal = "STD_OFF";
            if (value)
            {
                retVal = "STD_ON";
            }

            return retVal;
        }

        /// <summary>
        /// Maps a boolean to the TRUE or FALSE macro name used in initializer fields.
        /// </summary>
        private string GetTrueFalseString(bool value)
        {
            string retVal = "FALSE";
            if (value)
            {
                retVal = "TRUE";
            }

            return retVal;
        }

        private object GetElementByName(IList list, string name)
        {
            object retVal = null;

            if ((list != null) && (name != null))
            {
                string subName = name.Substring(name.LastIndexOf("/") + 1).Trim();

                foreach (object obj in list)
                {
                    if ((obj is ContainerBase) && ((obj as ContainerBase).GetName() == subName))
                    {
                        retVal = obj;
                        break;
                    }
                }
            }

            return retVal;
        }
    }
}
