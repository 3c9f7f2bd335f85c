/*
 * Builds the C code of the DEM callback module (header and source) through a C code object model
 * when the file is saved, using the DEM configuration passed to the constructor. A non-blank RTE
 * BSW component name switches on RTE routing. In that case each of the four generated functions
 * declares a local result set to E_NOT_OK, switches on the event ID or the DTC with one case per
 * configured callback, and returns result. Without RTE routing each function keeps the same
 * signature but only returns a constant. The functions are added to the source file in the order
 * they are built.
 */
namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Internal.CompileUnits
{
    using System;
    using System.Linq;

    using torneTec.Common.CCodeDom.CCodeMembers;
    using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
    using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
    using torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition;

    /// <summary>
    /// Generates the DemCallback.c file.
    /// </summary>
    internal class DemCallback : GeneratedCodeModule
    {
        /// <summary>
        /// DEM configuration set once by the constructor and read only by OnFileSaving, which takes
        /// the general settings, event parameters and DTC classes from it.
        /// </summary>
        private IDem myDem;

        /// <summary>
        /// Initializes a new <see cref="DemCallback"/> instance.
        /// </summary>
        /// <param name="generator">the parent code generator</param>
        /// <param name="myDem">the DEM configuration</param>
        public DemCallback(ICodeGenerator generator, IDem myDem) : base("DemCallback", generator)
        {
            this.myDem = myDem;
        }

        /// <inheritdoc/>
        protected override void OnFileSaving()
        {
            IDem dem = this.myDem;
            // True only when DemRteBswCompName is non-null and holds at least one non-whitespace
            // character, so an empty or blank name such as "  " turns off all RTE dispatch code
            // and the extra include.
            bool useRteCallbacks = !string.IsNullOrWhiteSpace(this.myDem.DemGeneral.DemRteBswCompName);

            // add file description in header file
            this.GeneratedCodeFile.HeaderFile.FileHeaderComment.Description =
                "This file contains the callbacks from basic software module Diagnostic Event Manager (DEM) to the RTE.";

            // add includes in header file
            this.GeneratedCodeFile.HeaderFile.Includes.Add(new CCodeIncludeStatement("Dem_Cbk.h"));

            // This include is added only in the mode in which the switch bodies below call the
            // configured callback functions.
            if (useRteCallbacks)
            {
                // include RTE container in header file
                this.GeneratedCodeFile.HeaderFile.Includes.Add(new CCodeIncludeStatement("Dem_Rte_generated.h"));
            }

            // Dem_InitMonitorForEventCallback
            var function = new CCodeFunctionDeclarationStatement("Dem_InitMonitorForEventCallback");
            // Generated signature: Std_ReturnType Dem_InitMonitorForEventCallback(Dem_EventIdType
            // EventId, uint8 InitMonitorKind).
            function.ReturnType = new CCodeTypeReference("Std_ReturnType");
            function.Parameters.Add(new CCodeVariableDeclarationStatement(new CCodeTypeReference("Dem_EventIdType"), "EventId"));
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, "InitMonitorKind"));
            var funcDef = new CCodeFunctionDefinitionStatement(function);
            funcDef.Comment = "Implementation of RTE callbacks for init monitor per diagnostic event.";

            // Each branch declares its own result, switchStatement and switchCase, so the four
            // function blocks share no builder objects except the reused function and funcDef
            // variables.
            if (useRteCallbacks)
            {
                CCodeVariableDefinitionStatement result;
                CCodeSwitchStatement switchStatement;
                CCodeSwitchCase switchCase;

                // function definition
                result = new CCodeVariableDefinitionStatement(new CCodeTypeReference("Std_ReturnType"), "result", new CCodePrimitiveExpression("E_NOT_OK"));
                funcDef.Definitions.Add(result);
                switchStatement = new CCodeSwitchStatement();
                // The switch expression is the generated function's EventId parameter, so the C
                // code picks the case from the event ID given at run time.
                switchStatement.Expression = funcDef.Parameters["EventId"];

                foreach (IDemEventParameter evParameter in dem.DemConfigSet.DemEventParameter)
                {
                    // Every init-monitor callback entry with a non-blank function name gets a
                    // separate case, each labelled with the event's ID and ending in break.
                    // Entries with blank names are skipped, and events without any produce no
                    // case.
                    foreach (var cb in evParameter.DemCallbackInitMForE)
                    {
                        if (!string.IsNullOrWhiteSpace(cb.DemCallbackInitMForEFnc))
                        {
                            // The case label is the decimal text from ToString of the configured
                            // event ID, so an event with ID 5 yields "case 5:".
                            switchCase = new CCodeSwitchCase(switchStatement, new CCodePrimitiveExpression(evParameter.DemEventID.ToString()));
                            switchCase.Statements.Add(
                                new CCodeAssignStatement(
                                    new CCodeVariableReferenceExpression(result),
                                    CCodeAssignOperatorType.Assign,
                                    new CCodeFunctionInvokeExpression(cb.DemCallbackInitMForEFnc, funcDef.Parameters["InitMonitorKind"])));
                            switchCase.Statements.Add(new CCodeBreakStatement());
                        }
                    }
                }

                // Event IDs with no case fall through to default, which sets result to E_OK, so
                // events without an init-monitor callback report success.
                switchStatement.DefaultStatements.Add(new CCodeCommentStatement("No callback to RTE required."));
                switchStatement.DefaultStatements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(result), CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression("E_OK")));
                switchStatement.DefaultStatements.Add(new CCodeBreakStatement());
                funcDef.Statements.Add(switchStatement);

                // The return comes after the switch, so every path returns the value assigned in
                // whichever case or default ran.
                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodeVariableReferenceExpression(result)));
            }
            else
            {
                // Without RTE routing the body is only "return E_OK;", so callers get success for
                // every event ID.
                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodePrimitiveExpression("E_OK")));
            }

            this.GeneratedCodeFile.SourceFile.FunctionDefinitions.Add(funcDef);

            // Dem_TriggerOnEventStatusCallback
            function = new CCodeFunctionDeclarationStatement("Dem_TriggerOnEventStatusCallback");
            function.ReturnType = new CCodeTypeReference("Std_ReturnType");
            function.Parameters.Add(new CCodeVariableDeclarationStatement(new CCodeTypeReference("Dem_EventIdType"), "EventId"));
            // Old and new status are passed as uint8 and handed unchanged to every matching
            // callback.
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, "EventStatusOld"));
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, "EventStatusNew"));
            funcDef = new CCodeFunctionDefinitionStatement(function);
            funcDef.Comment = "Implementation of RTE callbacks for event status change notifications per diagnostic event.";

            if (useRteCallbacks)
            {
                CCodeVariableDefinitionStatement result;
                CCodeSwitchStatement switchStatement;
                CCodeSwitchCase switchCase;

                // function definition
                result = new CCodeVariableDefinitionStatement(new CCodeTypeReference("Std_ReturnType"), "result", new CCodePrimitiveExpression("E_NOT_OK"));
                funcDef.Definitions.Add(result);
                switchStatement = new CCodeSwitchStatement();
                switchStatement.Expression = funcDef.Parameters["EventId"];

                foreach (IDemEventParameter evParameter in dem.DemConfigSet.DemEventParameter)
                {
                    // Reset for each event so that all its status-changed callbacks share one
                    // case, created lazily by ?? when the first non-blank function name appears.
                    switchCase = null;
                    foreach (var cb in evParameter.DemCallbackEventStatusChanged)
                    {
                        if (!string.IsNullOrWhiteSpace(cb.DemCallbackEventStatusChangedFnc))
                        {
                            // Example: event 7 with callbacks A and B yields "case 7: result =
                            // A(EventStatusOld, EventStatusNew); result = B(EventStatusOld,
                            // EventStatusNew); break;", so result ends up holding B's return
                            // value.
                            switchCase = switchCase ?? new CCodeSwitchCase(switchStatement, new CCodePrimitiveExpression(evParameter.DemEventID.ToString()));
                            switchCase.Statements.Add(
                                new CCodeAssignStatement(
                                    new CCodeVariableReferenceExpression(result),
                                    CCodeAssignOperatorType.Assign,
                                    new CCodeFunctionInvokeExpression(cb.DemCallbackEventStatusChangedFnc, funcDef.Parameters["EventStatusOld"], funcDef.Parameters["EventStatusNew"])));
                        }
                    }

                    // The break is added only when a case was created, which keeps a single break
                    // after all the callbacks of that event.
                    if (switchCase != null)
                    {
                        switchCase.Statements.Add(new CCodeBreakStatement());
                    }
                }

                // Same default as the init-monitor function: unconfigured events return E_OK.
                switchStatement.DefaultStatements.Add(new CCodeCommentStatement("No callback to RTE required."));
                switchStatement.DefaultStatements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(result), CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression("E_OK")));
                switchStatement.DefaultStatements.Add(new CCodeBreakStatement());
                funcDef.Statements.Add(switchStatement);

                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodeVariableReferenceExpression(result)));
            }
            else
            {
                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodePrimitiveExpression("E_OK")));
            }

            this.GeneratedCodeFile.SourceFile.FunctionDefinitions.Add(funcDef);

            // Dem_TriggerOnDTCStatusCallback
            function = new CCodeFunctionDeclarationStatement("Dem_TriggerOnDTCStatusCallback");
            function.ReturnType = new CCodeTypeReference("Std_ReturnType");
            // The DTC is passed as uint32 and is the switch expression, so dispatch is by DTC
            // number rather than by event ID.
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt32, "DTC"));
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, "DTCStatusOld"));
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, "DTCStatusNew"));
            funcDef = new CCodeFunctionDefinitionStatement(function);
            funcDef.Comment = "Implementation of RTE callbacks for DTC status change notifications per DTC.";

            if (useRteCallbacks)
            {
                CCodeVariableDefinitionStatement result;
                CCodeSwitchStatement switchStatement;
                CCodeSwitchCase switchCase;

                // function definition
                result = new CCodeVariableDefinitionStatement(new CCodeTypeReference("Std_ReturnType"), "result", new CCodePrimitiveExpression("E_NOT_OK"));
                funcDef.Definitions.Add(result);
                switchStatement = new CCodeSwitchStatement();
                switchStatement.Expression = funcDef.Parameters["DTC"];

                // Cases come from DTC classes instead of event parameters, and each case is
                // labelled with the class's DemDTC value as text.
                foreach (IDemDTCClass dtcClass in dem.DemConfigSet.DemDTCClass)
                {
                    string objectDescriptiveDtcName = dtcClass.GetName();
                    switchCase = null;
                    foreach (var cb in dtcClass.DemCallbackDTCStatusChanged)
                    {
                        if (!string.IsNullOrWhiteSpace(cb.DemCallbackDTCStatusChangedFnc))
                        {
                            // The case is created lazily and shared by all the class's callbacks,
                            // as for event status above. Each callback receives the DTC as well as
                            // the old and new status.
                            switchCase = switchCase ?? new CCodeSwitchCase(switchStatement, new CCodePrimitiveExpression(dtcClass.DemDTC.ToString()));
                            switchCase.Statements.Add(
                                new CCodeAssignStatement(
                                    new CCodeVariableReferenceExpression(result),
                                    CCodeAssignOperatorType.Assign,
                                    new CCodeFunctionInvokeExpression(
                                        cb.DemCallbackDTCStatusChangedFnc,
                                        funcDef.Parameters["DTC"],
                                        funcDef.Parameters["DTCStatusOld"],
                                        funcDef.Parameters["DTCStatusNew"])));
                        }
                    }

                    // Classes without any non-blank callback name produce no case, so their DTCs
                    // fall to the E_OK default.
                    if (switchCase != null)
                    {
                        switchCase.Statements.Add(new CCodeBreakStatement());
                    }
                }

                switchStatement.DefaultStatements.Add(new CCodeCommentStatement("No callback to RTE required."));
                switchStatement.DefaultStatements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(result), CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression("E_OK")));
                switchStatement.DefaultStatements.Add(new CCodeBreakStatement());
                funcDef.Statements.Add(switchStatement);

                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodeVariableReferenceExpression(result)));
            }
            else
            {
                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodePrimitiveExpression("E_OK")));
            }

            this.GeneratedCodeFile.SourceFile.FunctionDefinitions.Add(funcDef);

            // Dem_GetFaultDetectionCounterCallback
            function = new CCodeFunctionDeclarationStatement("Dem_GetFaultDetectionCounterCallback");
            function.ReturnType = new CCodeTypeReference("Std_ReturnType");
            function.Parameters.Add(new CCodeVariableDeclarationStatement(new CCodeTypeReference("Dem_EventIdType"), "EventId"));
            // Second parameter is a pointer to sint8, through which the fault detection counter is
            // returned to the caller.
            function.Parameters.Add(new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.SInt8), "EventIdFaultDetectionCounter"));
            funcDef = new CCodeFunctionDefinitionStatement(function);
            funcDef.Comment = "Implementation of RTE callbacks for get fault detection counter calls per diagnostic event.";

            if (useRteCallbacks)
            {
                CCodeVariableDefinitionStatement result;
                CCodeSwitchStatement switchStatement;
                CCodeSwitchCase switchCase;

                // function definition
                result = new CCodeVariableDefinitionStatement(new CCodeTypeReference("Std_ReturnType"), "result", new CCodePrimitiveExpression("E_NOT_OK"));
                funcDef.Definitions.Add(result);
                switchStatement = new CCodeSwitchStatement();
                switchStatement.Expression = funcDef.Parameters["EventId"];

                foreach (IDemEventParameter evParameter in dem.DemConfigSet.DemEventParameter)
                {
                    // Only predebounce algorithm classes whose chosen variant is
                    // DemPreDebounceMonitorInternal are considered; other choices add nothing to
                    // the switch.
                    foreach (IDemPredebounceAlgorithmClass predebounceAlgorithmClass in evParameter.DemEventClass.DemPredebounceAlgorithmClass)
                    {
                        if (predebounceAlgorithmClass.ChoiceDemPredebounceAlgorithmClass == EnumDemPredebounceAlgorithmClass.DemPreDebounceMonitorInternal)
                        {
                            // Only the first monitor-internal entry is used. A missing entry, a
                            // missing callback object or a blank function name all mean no case
                            // for this class.
                            var preDeba = predebounceAlgorithmClass.DemPreDebounceMonitorInternal.FirstOrDefault();
                            if (preDeba != null && preDeba.DemCallbackGetFDCnt != null && !string.IsNullOrWhiteSpace(preDeba.DemCallbackGetFDCnt.DemCallbackGetFDCntFnc))
                            {
                                // A separate case with break is created for each qualifying class,
                                // labelled with the event ID.
                                switchCase = new CCodeSwitchCase(switchStatement, new CCodePrimitiveExpression(evParameter.DemEventID.ToString()));
                                switchCase.Statements.Add(
                                    new CCodeAssignStatement(
                                        new CCodeVariableReferenceExpression(result),
                                        CCodeAssignOperatorType.Assign,
                                        new CCodeFunctionInvokeExpression(preDeba.DemCallbackGetFDCnt.DemCallbackGetFDCntFnc, funcDef.Parameters["EventIdFaultDetectionCounter"])));
                                switchCase.Statements.Add(new CCodeBreakStatement());
                            }
                        }
                    }
                }

                // This default differs from the other three: it writes 0 through the pointer and
                // leaves result at E_NOT_OK, so an event without a counter callback reports
                // failure with a counter of 0.
                switchStatement.DefaultStatements.Add(new CCodeCommentStatement("Callback to RTE missing."));
                switchStatement.DefaultStatements.Add(new CCodeAssignStatement(new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.IndirectionPrefix, funcDef.Parameters["EventIdFaultDetectionCounter"]), CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression("0")));
                switchStatement.DefaultStatements.Add(new CCodeBreakStatement());
                funcDef.Statements.Add(switchStatement);

                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodeVariableReferenceExpression(result)));
            }
            else
            {
                // Without RTE routing the function returns E_NOT_OK and does not write through the
                // pointer, unlike the other three functions, which return E_OK in this mode.
                funcDef.Statements.Add(new CCodeFunctionReturnStatement(new CCodePrimitiveExpression("E_NOT_OK")));
            }

            // Added last, so it appears after the three notification functions in the generated
            // source file.
            this.GeneratedCodeFile.SourceFile.FunctionDefinitions.Add(funcDef);
        }
    }
}
