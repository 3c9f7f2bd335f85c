/*
 * Builds, through a C code object model, the C functions of a bus interface module from a
 * configuration of PDUs and controllers. Each static method emits one generated function or group
 * of them, appending declarations to the module's header file and definitions to its source file.
 * The generated functions call one another by identifier: the receive dispatcher and the central
 * transmit call the failure injection lookup when injection is enabled, and the per-protocol
 * transmit wrappers forward to the central transmit. The methods share no state except the code
 * module they write into, and every list is appended to, so the order of calls sets the order of
 * the emitted items.
 */
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using System.Linq;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Utilities
{
    /// <summary>
    /// Stateless holder of the generator steps; each method takes the target module and the
    /// configuration and only adds to the module, except CreateIncludes, which first clears the
    /// source includes.
    /// </summary>
    internal class FunctionUtil
    {
        /// <summary>
        /// Emits a void receive function that switches on the PDU id and forwards the received data
        /// to the routing layer of the controller it arrived on.
        /// </summary>
        public static void CreateRxIndication(CCodeModule codeModule, IIdIfConfiguration configuration)
        {
            var functionDeclaration = new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_RxIndication) { Comment = CodeComments.FunctionRxIndication };
            var definition = new CCodeFunctionDefinitionStatement(functionDeclaration);
            var parameterPduId = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_PduId) { Comment = CodeComments.ParameterPduId };
            functionDeclaration.Parameters.Add(parameterPduId);

            var parameterControllerId = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_ControllerId), TargetCodeIdentifier.Parameter_ControllerId) { Comment = CodeComments.ParameterControllerId };
            functionDeclaration.Parameters.Add(parameterControllerId);

            // The data pointer is declared as pointer to const uint8, so the generated function
            // only reads the caller's buffer.
            var parameterSduPtr = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8) { DestinationIsConst = true }, TargetCodeIdentifier.Parameter_SduPtr) { Comment = CodeComments.ParameterSduPtr };
            functionDeclaration.Parameters.Add(parameterSduPtr);

            // With injection enabled, the guard is the first statement of the body, so a rejected
            // PDU is logged and the function returns before the switch runs. The lookup result is
            // negated: a false result from the injection function means the PDU is dropped.
            if (configuration.FailureInjectionEnabled)
            {
                var fiGuard = new CCodeIfStatement()
                {
                    Condition = new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.Not, new CCodeFunctionInvokeExpression(TargetCodeIdentifier.Function_FailureInjection,
                        new CCodeVariableReferenceExpression(parameterPduId), new CCodeVariableReferenceExpression(parameterControllerId))),
                    Comment = CodeComments.FIGuard
                };
                var errorFiDrop = CCodeDomUtilities.CreateOsimLogFileMessageStatement(TargetCodeIdentifier.Identifier_ModuleNumber, 0, CodeComments.ErrorFailureInjectionReceive);
                fiGuard.TrueStatements.Add(errorFiDrop);
                fiGuard.TrueStatements.Add(new CCodeFunctionReturnStatement());
                definition.Statements.Add(fiGuard);
            }

            // One case per receive PDU is added below; with no receive PDUs the switch holds only
            // the default branch.
            var switchPduId = new CCodeSwitchStatement
            {
                Expression = new CCodeVariableReferenceExpression(parameterPduId)
            };
            definition.Statements.Add(switchPduId);

            // Only PDUs whose direction is RX get a case; transmit PDUs fall to the default branch
            // and are logged as unknown.
            foreach (var pdu in configuration.Pdus.Where(pdu => pdu.Direction == EnumDsIdBusIfPduDirection.RX))
            {
                var switchCase = new CCodeSwitchCase(switchPduId, pdu.Identifier);

                // The PduInfo struct is defined inside the case, so each case fills its own local
                // copy before handing its address on.
                var definitionPduInfo = new CCodeVariableDefinitionStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduInfo), TargetCodeIdentifier.Identifier_PduInfo);
                switchCase.Definitions.Add(definitionPduInfo);

                var referencePduInfo = new CCodeVariableReferenceExpression(definitionPduInfo);

                // The struct's data pointer member uses the same identifier as the data pointer
                // parameter and receives the caller's pointer unchanged.
                switchCase.Statements.Add(new CCodeAssignStatement(
                    new CCodeStructMemberSelectionExpression(referencePduInfo, TargetCodeIdentifier.Parameter_SduPtr),
                    CCodeAssignOperatorType.Assign,
                    new CCodeVariableReferenceExpression(parameterSduPtr)
                ));

                // The length comes from the configured DLC of the PDU, not from the caller, so
                // every indication of a PDU reports the same length.
                switchCase.Statements.Add(new CCodeAssignStatement(
                    new CCodeStructMemberSelectionExpression(referencePduInfo, TargetCodeIdentifier.Identifier_SduDlc),
                    CCodeAssignOperatorType.Assign,
                    pdu.Dlc.ToCodeExpression()
                ));

                // LIN selects PduR_LinIfRxIndication and any other protocol selects
                // PduR_FrIfRxIndication. The first controller is read unconditionally, so each
                // receive PDU needs at least one controller.
                var moduleName = string.Format("PduR_{0}IfRxIndication",
                    pdu.Controllers[0].Protocol == EnumDsIdBusIfSimulatedProtocol.LIN ? "Lin"
                    : "Fr");

                var invoke = new CCodeFunctionInvokeStatement(moduleName,
                    new CCodePrimitiveExpression(pdu.TargetName),
                    new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressOf, referencePduInfo));

                // A PDU on two controllers gets an if on the controller id. Example: first
                // controller LIN with id 3, second FlexRay with id 5; the case calls
                // PduR_LinIfRxIndication when the id equals 3 and PduR_FrIfRxIndication for any
                // other id. Controllers after the second are not used.
                if (pdu.Controllers.Count > 1)
                {
                    var switchGuard = new CCodeIfStatement()
                    {
                        Condition = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(parameterControllerId), CCodeBinaryOperatorType.ValueEquality, pdu.Controllers[0].Identifier.ToCodeExpression())
                    };
                    switchCase.Statements.Add(switchGuard);
                    switchGuard.TrueStatements.Add(invoke);

                    // The variable is reassigned after the first call has been placed in the true
                    // branch, so both branches keep their own invoke statement.
                    invoke = new CCodeFunctionInvokeStatement(string.Format("PduR_{0}IfRxIndication",
                        pdu.Controllers[1].Protocol == EnumDsIdBusIfSimulatedProtocol.LIN ? "Lin"
                        : "Fr"),
                        new CCodePrimitiveExpression(pdu.TargetName),
                        new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressOf, referencePduInfo));
                    switchGuard.FalseStatements.Add(invoke);
                }
                else
                {
                    switchCase.Statements.Add(invoke);
                }

                // The break is added after the call or the if, so every case ends in it whichever
                // branch was built.
                switchCase.Statements.Add(new CCodeBreakStatement());
            }

            // The default branch only logs; the function returns void and falls off the end.
            var errorDefault = CCodeDomUtilities.CreateOsimLogFileMessageStatement(TargetCodeIdentifier.Identifier_ModuleNumber, 0, CodeComments.ErrorPduUnknown);
            switchPduId.DefaultStatements.Add(errorDefault);

            // Both parts go into the module: the prototype into the header and the body into the
            // source.
            codeModule.HeaderFile.FunctionDeclarations.Add(functionDeclaration);
            codeModule.SourceFile.FunctionDefinitions.Add(definition);
        }

        /// <summary>
        /// Emits a void confirmation function that switches on the PDU id of a sent PDU and passes
        /// the PDU's target name to the matching routing layer. It has no failure injection guard.
        /// </summary>
        public static void CreateTxConfirmation(CCodeModule codeModule, IIdIfConfiguration configuration)
        {
            var functionDeclaration = new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_TxConfirmation) { Comment = CodeComments.FunctionTxConfirmation };
            var definition = new CCodeFunctionDefinitionStatement(functionDeclaration);
            // The PDU id parameter is const here, unlike in the receive function.
            var parameterPduId = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_PduId)
            {
                IsConst = true,
                Comment = CodeComments.ParameterPduId
            };
            functionDeclaration.Parameters.Add(parameterPduId);

            var parameterControllerId= new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_ControllerId), TargetCodeIdentifier.Parameter_ControllerId) { Comment = CodeComments.ParameterControllerId };
            functionDeclaration.Parameters.Add(parameterControllerId);

            var switchPduId = new CCodeSwitchStatement
            {
                Expression = new CCodeVariableReferenceExpression(parameterPduId)
            };
            definition.Statements.Add(switchPduId);

            // Only TX PDUs get a case; any other id reaches the default branch and is logged.
            foreach (var pdu in configuration.Pdus.Where(pdu => pdu.Direction == EnumDsIdBusIfPduDirection.TX))
            {
                var switchCase = new CCodeSwitchCase(switchPduId, pdu.Identifier);
                // Same protocol mapping as on receive: LIN gives PduR_LinIfTxConfirmation,
                // anything else PduR_FrIfTxConfirmation, chosen from the first controller.
                var moduleName = string.Format("PduR_{0}IfTxConfirmation",
                    pdu.Controllers[0].Protocol == EnumDsIdBusIfSimulatedProtocol.LIN ? "Lin"
                    : "Fr");

                var invoke = new CCodeFunctionInvokeStatement(moduleName, pdu.TargetName.ToCodeExpression());

                // For two controllers the controller id is compared with the first controller's
                // id; a match confirms through the first controller's layer, any other id through
                // the second's.
                if (pdu.Controllers.Count > 1)
                {
                    var switchGuard = new CCodeIfStatement()
                    {
                        Condition = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(parameterControllerId), CCodeBinaryOperatorType.ValueEquality, pdu.Controllers[0].Identifier.ToCodeExpression())
                    };
                    switchCase.Statements.Add(switchGuard);
                    switchGuard.TrueStatements.Add(invoke);

                    invoke = new CCodeFunctionInvokeStatement(string.Format("PduR_{0}IfTxConfirmation",
                    pdu.Controllers[1].Protocol == EnumDsIdBusIfSimulatedProtocol.LIN ? "Lin"
                    : "Fr"), new CCodePrimitiveExpression(pdu.TargetName));
                    switchGuard.FalseStatements.Add(invoke);
                }
                else
                {
                    switchCase.Statements.Add(invoke);
                }

                switchCase.Statements.Add(new CCodeBreakStatement());
            }

            // Unknown ids are logged; the confirmation has no return value to report them.
            var errorDefault = CCodeDomUtilities.CreateOsimLogFileMessageStatement(TargetCodeIdentifier.Identifier_ModuleNumber, 0, CodeComments.ErrorPduUnknown);
            switchPduId.DefaultStatements.Add(errorDefault);

            codeModule.HeaderFile.FunctionDeclarations.Add(functionDeclaration);
            codeModule.SourceFile.FunctionDefinitions.Add(definition);

        }

        /// <summary>
        /// Emits the central transmit, which returns a standard return value. It fills a bus
        /// trigger struct from the PDU's configuration and the caller's data, then hands the struct
        /// to the bus transmit function.
        /// </summary>
        public static void CreateTransmit(CCodeModule codeModule, IIdIfConfiguration configuration)
        {
            var functionDeclaration = new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_Transmit) { Comment = CodeComments.FunctionTransmit };
            var definition = new CCodeFunctionDefinitionStatement(functionDeclaration);
            functionDeclaration.ReturnType = new CCodeTypeReference(TargetCodeIdentifier.Type_StdReturn);
            functionDeclaration.ReturnComment = CodeComments.StdReturn;
            var parameterPduId = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_PduId) { Comment = CodeComments.ParameterPduId };
            functionDeclaration.Parameters.Add(parameterPduId);

            var parameterPduInfoPtr = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduInfo)) { DestinationIsConst = true }, TargetCodeIdentifier.Parameter_PduInfoPtr) { Comment = CodeComments.ParameterInfoPtr };
            functionDeclaration.Parameters.Add(parameterPduInfoPtr);

            // The protocol parameter is what the per-protocol wrappers pass, and it picks the
            // controller of a PDU on two controllers.
            var parameterProtocol = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_Protocol), TargetCodeIdentifier.Parameter_Protocol) { IsConst = true, Comment = CodeComments.ParameterProtocol };
            functionDeclaration.Parameters.Add(parameterProtocol);

            // The switch refers to the PDU id parameter by its identifier, not by its declaration
            // object.
            var switchPduId = new CCodeSwitchStatement
            {
                Expression = new CCodeVariableReferenceExpression(TargetCodeIdentifier.Parameter_PduId)
            };
            definition.Statements.Add(switchPduId);

            // The trigger variable is defined at function level with an initializer, so fields no
            // case sets keep that initial value.
            var polledInitializer = new CCodeExpressionCollection(TargetCodeIdentifier.Result_Idealized.ToCodeExpression());
            var variableTrigger = new CCodeVariableDefinitionStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_BusTrigger), TargetCodeIdentifier.Identifier_TriggerCommand, polledInitializer);
            definition.Definitions.Add(variableTrigger);

            // Each TX PDU's case sets message id, buffer, length, the two failure injection
            // structs and the controller id of the trigger.
            foreach (IdIfPdu pdu in configuration.Pdus.Where(pdu => pdu.Direction == EnumDsIdBusIfPduDirection.TX))
            {
                var switchCase = new CCodeSwitchCase(switchPduId, pdu.Identifier);

                var memberSelection = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_MessageId);
                switchCase.Statements.Add(new CCodeAssignStatement(memberSelection, CCodeAssignOperatorType.Assign, pdu.Identifier.ToCodeExpression()));

                memberSelection = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_Buffer);
                // The buffer is read through the caller's PduInfo pointer with the arrow operator;
                // only the data pointer is taken from it, and the caller's length is not used.
                var targetSduPtr = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(parameterPduInfoPtr), TargetCodeIdentifier.Identifier_SduPtr, CCodeSelectionOperatorType.Pointer);
                switchCase.Statements.Add(new CCodeAssignStatement(memberSelection, CCodeAssignOperatorType.Assign, targetSduPtr));

                memberSelection = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_Length);
                // Length is the configured DLC of the PDU, as on receive.
                switchCase.Statements.Add(new CCodeAssignStatement(memberSelection, CCodeAssignOperatorType.Assign, pdu.Dlc.ToCodeExpression()));

                memberSelection = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_FIDelayStruct);
                // The delay and jitter values come from variables declared per PDU elsewhere in
                // the configuration, referenced through the PDU's declarations.
                var fiDelay = new CCodeVariableReferenceExpression(pdu.FiDelayVariableDeclaration);
                switchCase.Statements.Add(new CCodeAssignStatement(memberSelection, CCodeAssignOperatorType.Assign, fiDelay));

                memberSelection = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_FIJitterStruct);
                var fiJitter = new CCodeVariableReferenceExpression(pdu.FiJitterVariableDeclaration);
                switchCase.Statements.Add(new CCodeAssignStatement(memberSelection, CCodeAssignOperatorType.Assign, fiJitter));

                // With one controller its id is a constant. With two a conditional expression is
                // built. Example: first controller FlexRay with id 2, second LIN with id 7, giving
                // protocol == FlexRay ? 2 : 7.
                var controllerExpression = pdu.Controllers[0].Identifier.ToCodeExpression();
                if (pdu.Controllers.Count > 1)
                {
                    var guardCondition = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(parameterProtocol), CCodeBinaryOperatorType.ValueEquality, pdu.Controllers[0].Protocol.ToCodeExpression());
                    controllerExpression = new CCodeConditionalExpression(guardCondition, pdu.Controllers[0].Identifier.ToCodeExpression(), pdu.Controllers[1].Identifier.ToCodeExpression());
                }

                memberSelection = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_ControllerId);
                switchCase.Statements.Add(new CCodeAssignStatement(memberSelection, CCodeAssignOperatorType.Assign, controllerExpression));

                switchCase.Statements.Add(new CCodeBreakStatement());
            }

            // blockStatements names the list that receives the final return. It starts as the
            // function body and, with injection enabled, is switched to the guard's true branch,
            // so the bus transmit only runs when the lookup allows it.
            var blockStatements = definition.Statements;
            if (configuration.FailureInjectionEnabled)
            {
                var messageID = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_MessageId);
                var controllerID = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(variableTrigger), TargetCodeIdentifier.Identifier_ControllerId);
                // The guard is added after the switch because it reads the message id and
                // controller id the switch has just stored in the trigger. It is not negated: true
                // transmits, false logs and returns NOK.
                var fiGuard = new CCodeIfStatement()
                {
                    Condition = new CCodeFunctionInvokeExpression(TargetCodeIdentifier.Function_FailureInjection, messageID, controllerID),
                    Comment = CodeComments.FIGuard
                };
                blockStatements.Add(fiGuard);

                blockStatements = fiGuard.TrueStatements;

                var errorFiDrop = CCodeDomUtilities.CreateOsimLogFileMessageStatement(TargetCodeIdentifier.Identifier_ModuleNumber, 0, CodeComments.ErrorFailureInjectionSend);
                fiGuard.FalseStatements.Add(errorFiDrop);
                fiGuard.FalseStatements.Add(new CCodeFunctionReturnStatement(TargetCodeIdentifier.Result_NOK.ToCodeExpression()));
            }

            // Unknown PDU ids log and return NOK from the default branch, so the guard and the bus
            // transmit never see a trigger left unfilled by the switch.
            var errorDefault = CCodeDomUtilities.CreateOsimLogFileMessageStatement(TargetCodeIdentifier.Identifier_ModuleNumber, 0, CodeComments.ErrorPduUnknown);
            switchPduId.DefaultStatements.Add(errorDefault);
            switchPduId.DefaultStatements.Add(new CCodeFunctionReturnStatement(TargetCodeIdentifier.Result_NOK.ToCodeExpression()));

            // The function's result is the bus transmit's return value, passed back unchanged.
            var invoke = new CCodeFunctionInvokeExpression(TargetCodeIdentifier.Function_BusTransmit, new CCodeVariableReferenceExpression(variableTrigger));
            blockStatements.Add(new CCodeFunctionReturnStatement(invoke));

            codeModule.HeaderFile.FunctionDeclarations.Add(functionDeclaration);
            codeModule.SourceFile.FunctionDefinitions.Add(definition);
        }

        /// <summary>
        /// Emits one transmit wrapper and one macro per supported protocol, each binding the
        /// routing layer's interface transmit name to the central transmit with a fixed protocol.
        /// </summary>
        public static void CreateTransferStubs(CCodeModule codeModule, IIdIfConfiguration configuration)
        {
            // A single comment line is added ahead of all the macros, before the loop.
            codeModule.HeaderFile.Defines.Add(new CCodeCommentStatement(CodeComments.Macro));

            foreach (var protocol in configuration.SupportedLayers)
            {
                // LIN gives the suffix Lin and every other protocol Fr. If the supported layers
                // held two non-LIN entries, both would produce the same wrapper and macro names.
                var postfix = protocol == EnumDsIdBusIfSimulatedProtocol.LIN ? "Lin" : "Fr";

                var functionDeclaration = new CCodeFunctionDeclarationStatement(string.Format("IdIf_{0}Transmit", postfix)) { Comment = CodeComments.FunctionTransmit };
                var definition = new CCodeFunctionDefinitionStatement(functionDeclaration);
                functionDeclaration.ReturnType = new CCodeTypeReference(TargetCodeIdentifier.Type_StdReturn);
                var parameterPduId = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_PduId) { Comment = CodeComments.ParameterPduId };
                functionDeclaration.Parameters.Add(parameterPduId);

                var parameterPduInfoPtr = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduInfo)) { DestinationIsConst = true }, TargetCodeIdentifier.Parameter_PduInfoPtr) { Comment = CodeComments.ParameterInfoPtr };
                functionDeclaration.Parameters.Add(parameterPduInfoPtr);

                // The wrapper passes its two parameters through and adds the loop's protocol as a
                // constant. For LIN, IdIf_LinTransmit calls the central transmit with the LIN
                // protocol value.
                var invoke = new CCodeFunctionInvokeExpression(TargetCodeIdentifier.Function_Transmit,
                    new CCodeVariableReferenceExpression(parameterPduId),
                    new CCodeVariableReferenceExpression(parameterPduInfoPtr),
                    protocol.ToCodeExpression());
                definition.Statements.Add(new CCodeFunctionReturnStatement(invoke));

                // The macro, for example LinIf_Transmit, expands to a reference to the wrapper, so
                // code calling the interface transmit reaches this module instead.
                var pluginMacro = new CCodeDefineStatement(string.Format("{0}If_Transmit", postfix), new CCodeFunctionReferenceExpression(definition));
                codeModule.HeaderFile.Defines.Add(pluginMacro);

                codeModule.HeaderFile.FunctionDeclarations.Add(functionDeclaration);
                codeModule.SourceFile.FunctionDefinitions.Add(definition);
            }
        }

        /// <summary>
        /// Emits a boolean lookup that decides, per PDU and controller, whether failure injection
        /// is switched on. Only a definition is added, to the source file.
        /// </summary>
        public static void CreateFailureInjectionLookup(CCodeModule codeModule, IIdIfConfiguration configuration)
        {
            var functionDeclaration = new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_FailureInjection) { Comment = CodeComments.FunctionFailIn };
            var definition = new CCodeFunctionDefinitionStatement(functionDeclaration);
            functionDeclaration.ReturnType = CCodeBaseType.Boolean;
            functionDeclaration.ReturnComment = CodeComments.FIReturn;
            var parameterPduId = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_PduId) { IsConst = true, Comment = CodeComments.ParameterPduId };
            functionDeclaration.Parameters.Add(parameterPduId);

            var parameterControllerId = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_ControllerId), TargetCodeIdentifier.Parameter_ControllerId) { IsConst = true, Comment = CodeComments.ParameterControllerId };
            functionDeclaration.Parameters.Add(parameterControllerId);

            // OfType keeps only IdIfPdu entries and has no direction filter, so both receive and
            // transmit PDUs are covered.
            foreach (var pdu in configuration.Pdus.OfType<IdIfPdu>())
            {
                foreach (var controller in pdu.Controllers.OfType<IdIfController>())
                {
                    // One if is emitted per pair of PDU and controller, in configuration order,
                    // and the first pair matching both ids returns. Example: two PDUs with two and
                    // one controllers give three ifs before the final return.
                    var controllerIsInPduCondition = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(parameterControllerId), CCodeBinaryOperatorType.ValueEquality, controller.Identifier);
                    var pduIsController = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(parameterPduId), CCodeBinaryOperatorType.ValueEquality, pdu.Identifier);
                    var guardPduController = new CCodeIfStatement()
                    {
                        Condition = new CCodeBinaryOperatorExpression(controllerIsInPduCondition, CCodeBinaryOperatorType.BooleanAnd, pduIsController)
                    };
                    definition.Statements.Add(guardPduController);

                    // The result is true only when both the controller's and the PDU's injection
                    // variables equal Result_StdOn. Either one off gives false.
                    var fiControllerToggled = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(controller.FiVariableDeclaration), CCodeBinaryOperatorType.ValueEquality, new CCodePrimitiveExpression(TargetCodeIdentifier.Result_StdOn));
                    var fiPduToggled = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(pdu.FiVariableDeclaration), CCodeBinaryOperatorType.ValueEquality, new CCodePrimitiveExpression(TargetCodeIdentifier.Result_StdOn));
                    guardPduController.TrueStatements.Add(new CCodeFunctionReturnStatement(new CCodeBinaryOperatorExpression(fiControllerToggled, CCodeBinaryOperatorType.BooleanAnd, fiPduToggled)));
                }
            }

            // Ids that match no configured pair fall through to false.
            definition.Statements.Add(new CCodeFunctionReturnStatement(new CCodePrimitiveExpression(false)));
            codeModule.SourceFile.FunctionDefinitions.Add(definition);
        }

        /// <summary>
        /// Sets the include lists of both generated files; the routing headers depend on the
        /// supported protocols.
        /// </summary>
        public static void CreateIncludes(CCodeModule codeModule, IIdIfConfiguration configuration)
        {
            // The header include is appended without clearing, so each call adds it again.
            codeModule.HeaderFile.Includes.Add(new CCodeIncludeStatement("IdIf_Types.h"));

            // The source includes are cleared first, so whatever was there is replaced and
            // repeated calls leave a single set.
            codeModule.SourceFile.Includes.Clear();
            codeModule.SourceFile.Includes.Add(new CCodeIncludeStatement("IdIf.h"));
            codeModule.SourceFile.Includes.Add(new CCodeIncludeStatement("Osim_BusProtocols.h"));
            codeModule.SourceFile.Includes.Add(new CCodeIncludeStatement("Osim_Messages.h"));
            codeModule.SourceFile.Includes.Add(new CCodeIncludeStatement("Osim_Helpers.h"));

            // Routing headers are chosen by explicit LIN and FlexRay checks. A layer that is
            // neither gets no routing header, although the other methods map it to the Fr names.
            // With both layers, both headers are included.
            if (configuration.SupportedLayers.Contains(EnumDsIdBusIfSimulatedProtocol.LIN))
            {
                codeModule.SourceFile.Includes.Add(new CCodeIncludeStatement("PduR_LinIf.h"));
            }
            if (configuration.SupportedLayers.Contains(EnumDsIdBusIfSimulatedProtocol.FlexRay))
            {
                codeModule.SourceFile.Includes.Add(new CCodeIncludeStatement("PduR_FrIf.h"));
            }
        }
    }
}
