/*
 * Generates the C functions of a COM module from an IComConfiguration. Each public method builds
 * one function as a CCodeDom declaration and definition, fills the body by walking the configured
 * IPDUs and their signals, and adds the result to the module's header or source file. The
 * generated functions share state only through globals named by VariableUtil.NameProvider: status,
 * signal buffers with an updated flag, TMS flags and arrays, timers and confirm flags. They call
 * each other by name, for example InvalidateSignal calls SendSignal. CreateInit defines the status
 * variable and CreateTmsCheck the TMS globals that other generated functions read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Core;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using torneTec.Common.CCodeDom;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities
{
  /// <summary>
  ///   This utility class contains methods which can be used to create functions for the C code files.
  /// </summary>
  internal static class FunctionUtil
  {
    /// <summary>
    ///   Create Init function.
    /// </summary>
    /// <param name="codeModule">
    ///   Module, where the functions are defined.
    /// </param>
    /// <param name="configuration">
    ///   Contains information about data types, signals, etc.
    /// </param>
    public static void CreateInit(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement declaration =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_ComInit)
          {
            Comment = CodeComments.FunctionComInit
          };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(declaration);

      // parameters
      CCodeVariableDeclarationStatement param = new CCodeVariableDeclarationStatement(
        new CCodePointerTypeDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_Config))
          {
            DestinationIsConst = true
          }, TargetCodeIdentifier.Parameter_Config)
        {
          Comment = CodeComments.Config
        };
      // The config parameter is a pointer to a const Type_Config. It is attached to the
      // declaration object from which the definition above was constructed.
      declaration.Parameters.Add(param);

      // access to all ipdu buffers
      foreach (ComIpdu ipdu in configuration.Ipdus.OfType<ComIpdu>())
      {
        // definition
        definition.Statements.Add(new CCodeCommentStatement(string.Format(CodeComments.InitValueDefinition, ipdu.Identifier)));

        // only for signal groups within the current ipdu
        foreach (IComExtendedSignal signal in ipdu.SignalRef)
        {
          // update flag for signal groups
          if (signal is ComSignalGroup)
          {
            // Each signal group's buffer struct gets its updated member set to true at init. The
            // generated TriggerTransmit and ReceiveShadowSignal act on a group only while this
            // flag is true, and then clear it. A group visited here is therefore packed or copied
            // once after Init, even without a prior send or receive call.
            CCodeVariableReferenceExpression signalBufferRef = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(signal, VariableUtil.NameExtension.SignalBuffer));
            CCodeStructMemberSelectionExpression updateReference = new CCodeStructMemberSelectionExpression(signalBufferRef, TargetCodeIdentifier.Identifier_Updated);
            definition.Statements.Add(new CCodeAssignStatement(updateReference,
              CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression(true)));
          }

          // update signal buffer
          foreach (ComBasicSignal basicSignal in ComConfiguration.GetSignals(signal))
          {
            // An absent InitValue falls back to 0 through GetValueOrDefault, so each basic signal
            // buffer visited here gets a literal. The literal text is produced by
            // DataTypeHelper.UIntToString.
            string value = DataTypeHelper.UIntToString(basicSignal.InitValue.GetValueOrDefault());
            // One assignment to BufferVariable is emitted for each basic signal that GetSignals
            // returns for this entry.
            CCodeAssignStatement initStatement = new CCodeAssignStatement(basicSignal.BufferVariable, CCodeAssignOperatorType.Assign, value);
            definition.Statements.Add(initStatement);
          }
        }
      }

      // add error variable
      CCodeVariableDefinitionStatement errorVariableDef = new CCodeVariableDefinitionStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_Status), TargetCodeIdentifier.Identifier_Status, new CCodePrimitiveExpression(TargetCodeIdentifier.Result_UnInit))
      {
        Comment = CodeComments.CommunicationStatus
      };
      // The status variable is a source-file global initialised to Result_UnInit, so it reads as
      // uninitialised until the generated Init runs. DeInit and GetStatus refer to it only by the
      // name Identifier_Status. They therefore rely on this method having added the definition to
      // the same module.
      codeModule.SourceFile.VariableDefinitions.Add(errorVariableDef);
      // The status assignment is appended after every buffer and group-flag initialisation. In the
      // generated Init, the status turns to Result_Init only once all of those have been written.
      definition.Statements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(errorVariableDef), CCodeAssignOperatorType.Assign, TargetCodeIdentifier.Result_Init));

      // Init is declared in the header and defined in the source file, and both use the same
      // declaration object.
      codeModule.HeaderFile.FunctionDeclarations.Add(declaration);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create DeInit function.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateDeInit(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement declaration =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_ComDeInit)
        {
          Comment = CodeComments.FunctionComDeInit
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(declaration);

      // set module to uninit state
      definition.Statements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(TargetCodeIdentifier.Identifier_Status), CCodeAssignOperatorType.Assign, TargetCodeIdentifier.Result_UnInit));

      // The generated DeInit holds only this one assignment. Buffers, timers and flags keep their
      // values, and only the status returns to Result_UnInit.
      codeModule.HeaderFile.FunctionDeclarations.Add(declaration);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create GetStatus function.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateGetStatus(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement declaration =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_ComGetStatus)
        {
          Comment = CodeComments.FunctionComGetStatus,
          ReturnType = new CCodeTypeReference(TargetCodeIdentifier.Type_Status),
          ReturnComment = CodeComments.ReturnStatus
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(declaration);
      // The generated body is a single return of the status global that CreateInit defines, typed
      // Type_Status.
      definition.Statements.Add(new CCodeFunctionReturnStatement(new CCodeVariableReferenceExpression(TargetCodeIdentifier.Identifier_Status)));

      // Only the definition is added. Unlike Init and DeInit, GetStatus gets no declaration in the
      // header.
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create function to check the signal filter in frame.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateTmsCheck(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement declaration =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_TmsCheck)
        {
          Comment = CodeComments.CheckTmsFilter
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(declaration);

      // parameters
      CCodeVariableDeclarationStatement param = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_TxPduId)
      {
        Comment = CodeComments.TxPduId
      };
      // The TMS check takes one PDU ID of Type_PduId, and the switch below branches on it.
      declaration.Parameters.Add(param);

      // PDU switch
      CCodeSwitchStatement switchPdu = new CCodeSwitchStatement()
      {
        Expression = new CCodeVariableReferenceExpression(param)
      };
      // The switch is added to the body before any case exists. Cases are attached by constructing
      // CCodeSwitchCase objects with this switch. The Cases count read at the end decides whether
      // the function is emitted at all.
      definition.Statements.Add(switchPdu);

      // create each TMS data
      foreach (IComIpdu ipdu in configuration.Ipdus)
      {
        // check if the ipdu has a signal with an active signal filter
        bool hasSignalFilter = ipdu.SignalRef.Any(signal => signal.HasFilter);

        // Every IPDU in the configuration, Rx and Tx alike, gets a Boolean TMS global that starts
        // as the negation of hasSignalFilter. An unfiltered PDU starts true, so the !TmsGlobal
        // break in the generated TriggerIpduSend does not stop it. A filtered PDU starts false
        // until the generated TMS check recomputes it.
        CCodeVariableDefinitionStatement tmsTxGlobal = new CCodeVariableDefinitionStatement(CCodeBaseType.Boolean, VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.TmsGlobal), new CCodePrimitiveExpression(!hasSignalFilter));
        // The array is only declared here. It is defined with a size and an initialiser further
        // down, and only for filtered PDUs.
        CCodeVariableDeclarationStatement tmsTxArray = new CCodeVariableDeclarationStatement(CCodeBaseType.Boolean, VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.TmsArray));
        codeModule.SourceFile.VariableDefinitions.Add(tmsTxGlobal);

        // The PDU's entries are flattened into one list of basic signals: a group contributes its
        // members in order, and a plain signal contributes itself. For entries [S0, G with 3
        // members, S1] the list has 1 + 3 + 1 = 5 elements. That count is the array length and the
        // loop bound, and it matches the indexes computed by SendSignal and SendSignalGroup.
        List<IComBasicSignal> signals = ipdu.SignalRef.SelectMany<IComExtendedSignal, IComBasicSignal>(signal =>
        {
          if (signal is ComSignalGroup)
          {
            // A group is enumerated as its members through this cast. The group must implement
            // IEnumerable<IComBasicSignal>, or the cast throws during generation.
            return (IEnumerable<IComBasicSignal>)signal;
          }
          else
          {
            // A non-group entry becomes a one-element array. Array covariance lets
            // IComExtendedSignal[] serve as the IEnumerable<IComBasicSignal> that SelectMany
            // expects.
            return new IComExtendedSignal[] { signal };
          }
        }).ToList();

        // Unfiltered PDUs get no array and no case, so their TMS global keeps its initial value of
        // true.
        if (hasSignalFilter)
        {
          CCodeExpressionCollection initArray = new CCodeExpressionCollection();

          // define array variable
          signals.ForEach(signal => initArray.Add(false));

          // initialize the variable
          tmsTxArray.ArraySizes.Add(signals.Count());
          // The array is defined with one false entry per flattened signal. With 5 signals the
          // generated definition is a Boolean array of size 5, all false, and both the size and
          // the initialiser come from the same list.
          codeModule.SourceFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(tmsTxArray, initArray));

          // Set TMS data within the PDU switch
          CCodeSwitchCase caseStatement = new CCodeSwitchCase(switchPdu, ipdu.Identifier);
          // The loop counter i is a UInt8 local declared in the case's definitions with initial
          // value 0. The for statement sets it to 0 again.
          CCodeVariableReferenceExpression indexCounter = new CCodeVariableReferenceExpression("i");
          caseStatement.Definitions.Add(new CCodeVariableDefinitionStatement(CCodeBaseType.UInt8, indexCounter.Name, new CCodePrimitiveExpression(0)));

          // For loop to access all signal pointers from signalPtr2Signals array pointer
          CCodeForStatement forElement = new CCodeForStatement()
          {
            Comment = CodeComments.CheckTmsFilter,
            InitStatement = new CCodeAssignStatement(indexCounter, CCodeAssignOperatorType.Assign, 0),
            Condition = new CCodeBinaryOperatorExpression(indexCounter, CCodeBinaryOperatorType.LessThan, signals.Count),
            IncrementStatement = new CCodePostfixStatement(indexCounter, CCodePostfixOperatorType.Increment)
          };
          // Inside the loop the PDU's TMS global is ORed with each array entry, so it ends true
          // when at least one signal's stored filter result is true. For entries {false, true,
          // false} the global goes false, true, true.
          forElement.Statements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.TmsGlobal)), CCodeAssignOperatorType.LogicalOrAssign,
            new CCodeArrayIndexerExpression(new CCodeVariableReferenceExpression(tmsTxArray), indexCounter)));
          // The global is reset to false before the loop. Without the reset, the OR could only
          // keep it true, and it would never drop back to false once set.
          caseStatement.Statements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.TmsGlobal)), CCodeAssignOperatorType.Assign, false));
          caseStatement.Statements.Add(forElement);
          // Each case ends with break, so control leaves the switch after recomputing just that
          // PDU.
          caseStatement.Statements.Add(new CCodeBreakStatement());
        }
      }

      // The TMS check function is emitted only when at least one PDU had a filter, and both its
      // declaration and its definition go into the source file, not the header. Calls to it are
      // emitted by SendSignal and SendSignalGroup for signals or groups with a FilterAlgorith
      // value.
      if(switchPdu.Cases.Count > 0)
      {
        codeModule.SourceFile.FunctionDeclarations.Add(declaration);
        codeModule.SourceFile.FunctionDefinitions.Add(definition);
      }

    }

    /// <summary>
    ///   Create send signal function.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateSendSignal(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_SendSignal)
        {
          Comment = CodeComments.FunctionSendSignal
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      // The Type_SignalId parameter selects the case, and only plain signals of Tx IPDUs get
      // cases.
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId), TargetCodeIdentifier.Parameter_SignalId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      // Caller data arrives as a pointer to const void, and each case reads it as bytes through a
      // uint8 cast.
      CCodeVariableDeclarationStatement dataVariable = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.Void)
      {
        DestinationIsConst = true
      }, TargetCodeIdentifier.Parameter_SignalDataPointer)
      {
        Comment = CodeComments.SignalDataPtr
      };
      module.Parameters.Add(dataVariable);
      // The function returns UInt8. Result_OK is returned after a handled case, and Result_NA is
      // passed to the guard and default-case helpers for the other paths.
      module.ReturnType = CCodeBaseType.UInt8;
      module.ReturnComment = CodeComments.ReturnStatus;
      // The init guard is the first statement of the body, ahead of the switch. It receives this
      // service's ID string and Result_NA.
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_SendSignal", TargetCodeIdentifier.Result_NA);

      // signal ID switch
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement()
      {
        Expression = new CCodeVariableReferenceExpression(idVariable)
      };
      // Unknown signal IDs land in the default case, which reports COM_E_PARAM for this service
      // through the Det helper.
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_SendSignal", TargetCodeIdentifier.Result_NA, "COM_E_PARAM");
      definition.Statements.Add(idSwitch);

      // create each Tx send signal call
      foreach (ComTxIpdu ipdu in configuration.Ipdus.OfType<ComTxIpdu>())
      {
        // copy only signals
        foreach (ComSignal signal in ipdu.SignalRef.Where(signal => signal is ComSignal).OfType<ComSignal>())
        {
          // Add switch statement for each Tx signal call
          CCodeSwitchCase signalCase = new CCodeSwitchCase(idSwitch, signal.Identifier);

          // General logic, for all signals form the current signal group
          CCodePointerTypeDeclarationStatement uint8Pointer = new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8);
          // The destination is the address of the signal's buffer cast to uint8*, so the copy
          // handles the buffer as raw bytes whatever its C type.
          ICCodeExpression destPtr = new CCodeCastExpression(uint8Pointer, new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf, signal.BufferVariable));
          ICCodeExpression srcPtr = new CCodeCastExpression(uint8Pointer, new CCodeVariableReferenceExpression(dataVariable));
          // The byte count comes from DataTypeHelper.GetByteCount for this signal and is emitted
          // as a constant expression.
          ICCodeExpression byteSize = DataTypeHelper.GetByteCount(signal).ToCodeExpression();
          // CopyArray receives the caller's pointer first, the signal buffer second and the byte
          // count last. ReceiveSignal passes the two pointers in the opposite positions.
          CCodeFunctionInvokeStatement copyFunction = new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_CopyArray, srcPtr, destPtr, byteSize);
          signalCase.Statements.Add(copyFunction);

          // check if the current signal has a signal filter
          if (signal.FilterAlgorith != null)
          {
            CCodeVariableReferenceExpression tmsArrayReference = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.TmsArray));
            // The array index is the signal's position in the flattened list that CreateTmsCheck
            // builds: each earlier plain entry adds 1 and each earlier group adds its member
            // count. For entries [S0, G with 3 members, S1], S1 gets 1 + 3 = 4. TakeWhile stops at
            // the first entry equal to the signal, so the signal must occur in its own PDU's
            // SignalRef.
            int signalID = ipdu.SignalRef.TakeWhile(s => !s.Equals(signal)).Sum(s => s is ComSignalGroup ? ((ComSignalGroup)s).Count : 1);
            // The stored filter result is a constant decided at generation time. It is true when
            // the filter algorithm is ALWAYS and false for any other algorithm, and no runtime
            // comparison is generated.
            signalCase.Statements.Add(new CCodeAssignStatement(new CCodeArrayIndexerExpression(tmsArrayReference, signalID), CCodeAssignOperatorType.Assign, signal.FilterAlgorith.Value.Equals(EnumComFilterAlgorithm.ALWAYS)));
            // The TMS check is then called with this PDU's identifier, which is also its case
            // label there. The PDU's TMS global is thus recomputed from the updated array.
            signalCase.Statements.Add(new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_TmsCheck, ipdu.Identifier.ToCodeExpression()));
          }

          // trigger pdu if needed (transfer property)
          if (ipdu.IsTriggered && signal.TransferProperty != EnumComTransferProperty.PENDING)
          {
            // A trigger is added only for triggered PDUs whose signal has a transfer property
            // other than PENDING. The emitted statement comes from
            // CodeBlockHelper.AddTriggerStatement.
            CodeBlockHelper.AddTriggerStatement(signalCase.Statements, ipdu);
          }

          // leave the switch case
          signalCase.Statements.Add(new CCodeBreakStatement());
        }
      }
      // Result_OK is returned after the switch, which is where each case's break leads.
      definition.Statements.Add(new CCodeFunctionReturnStatement(TargetCodeIdentifier.Result_OK.ToCodeExpression()));

      // Add Code
      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      // SendSignal is declared in the header and defined in the source file.
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create send signal group function
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateSendSignalGroup(CCodeModule codeModule, IComConfiguration configuration)
    {
      // add return variable and parameter
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_SendSignalGroup)
        {
          Comment = CodeComments.FunctionSendSignalGroup
        };
      // Groups are selected by a Type_SignalGroupId parameter, and there is no data pointer. This
      // function copies no data, because the member buffers are filled by the generated
      // UpdateShadowSignal.
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalGroupId), TargetCodeIdentifier.Parameter_SignalGroupId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      module.ReturnType = CCodeBaseType.UInt8;
      module.ReturnComment = CodeComments.ReturnStatus;

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      // The init guard is passed Result_NA, matching the UInt8 return type set above.
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_SendSignalGroup", TargetCodeIdentifier.Result_NA);

      // main switch
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement()
      {
        Expression = new CCodeVariableReferenceExpression(idVariable)
      };
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_SendSignalGroup", TargetCodeIdentifier.Result_NA, "COM_E_PARAM");
      definition.Statements.Add(idSwitch);

      // all tx ipdus
      foreach (ComTxIpdu ipdu in configuration.Ipdus.OfType<ComTxIpdu>())
      {
        // it should have components
        foreach (ComSignalGroup signal in ipdu.SignalRef.Where(signalGroup => signalGroup is ComSignalGroup).OfType<ComSignalGroup>())
        {
          // One case is created for each group of each Tx IPDU, labelled with the group's
          // identifier.
          CCodeSwitchCase groupCase = new CCodeSwitchCase(idSwitch, signal.Identifier);

          // only the update flag should be set
          CCodeVariableReferenceExpression varRef = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(signal, VariableUtil.NameExtension.SignalBuffer));
          CCodeStructMemberSelectionExpression structMember = new CCodeStructMemberSelectionExpression(varRef, TargetCodeIdentifier.Identifier_Updated);
          // Setting the group's updated flag makes the generated TriggerTransmit pack the member
          // buffers on its next call for this PDU. TriggerTransmit clears the flag again when it
          // packs them.
          groupCase.Statements.Add(new CCodeAssignStatement(structMember, CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression(true)));

          foreach (ComGroupSignal signalGroupMember in signal)
          {
            // check if the current signal has a signal filter
            if (signalGroupMember.FilterAlgorith != null)
            {
              CCodeVariableReferenceExpression tmsArrayReference = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.TmsArray));
              int signalID = ipdu.SignalRef.TakeWhile(s => !s.Equals(signal)).Sum(s => s is ComSignalGroup ? ((ComSignalGroup)s).Count : 1);
              // The index is the group's offset in the flattened list plus the member's position
              // inside the group. For [S0, G with 3 members, S1] and G's third member, the index
              // is 1 + 2 = 3.
              signalID += signal.IndexOf(signalGroupMember);
              // As in SendSignal, the stored value is true only for ALWAYS, and that is decided at
              // generation time.
              groupCase.Statements.Add(new CCodeAssignStatement(new CCodeArrayIndexerExpression(tmsArrayReference, signalID), CCodeAssignOperatorType.Assign, signalGroupMember.FilterAlgorith.Value.Equals(EnumComFilterAlgorithm.ALWAYS)));
            }
          }

          // check if the current signal has a signal filter
          if (signal.FilterAlgorith.HasValue)
          {
            // The TMS check call depends on the group's own FilterAlgorith, not on its members'.
            // Member array entries are written even when the group has no value, and then no check
            // call follows in this case.
            groupCase.Statements.Add(new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_TmsCheck, ipdu.Identifier.ToCodeExpression()));
          }

          // trigger pdu if needed (transfer property)
          if (ipdu.IsTriggered && signal.TransferProperty != EnumComTransferProperty.PENDING)
          {
            // The same trigger rule as in SendSignal applies, but it uses the group's transfer
            // property.
            CodeBlockHelper.AddTriggerStatement(groupCase.Statements, ipdu);
          }

          // The break ends the group's case after the flag, filter and trigger statements.
          groupCase.Statements.Add(new CCodeBreakStatement());
        }
      }
      // Result_OK is returned after the switch, as in SendSignal.
      definition.Statements.Add(new CCodeFunctionReturnStatement(TargetCodeIdentifier.Result_OK.ToCodeExpression()));

      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create update shadow signal function
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateUpdateShadowSignal(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_UpdateShadowSignal)
        {
          Comment = CodeComments.FunctionUpdateShadowSignal
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);

      // add parameters
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId), TargetCodeIdentifier.Parameter_SignalId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      CCodeVariableDeclarationStatement dataVariable = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.Void)
      {
        DestinationIsConst = true
      }, TargetCodeIdentifier.Parameter_SignalDataPointer)
      {
        Comment = CodeComments.SignalDataPtr
      };
      module.Parameters.Add(dataVariable);

      // check for error
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_UpdateShadowSignal", null);

      // main switch
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement()
      {
        Expression = new CCodeVariableReferenceExpression(idVariable)
      };
      // UpdateShadowSignal has no return type, so null is passed as the return value to both the
      // init guard and the default-case error helper.
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_UpdateShadowSignal", null, "COM_E_PARAM");
      definition.Statements.Add(idSwitch);

      // all Tx IPDUs
      foreach (ComTxIpdu ipdu in configuration.Ipdus.OfType<ComTxIpdu>())
      {
        // all signal groups
        foreach (ComSignalGroup signalGroup in ipdu.SignalRef.Where(signalGroup => signalGroup is ComSignalGroup).OfType<ComSignalGroup>())
        {
          // all signals
          foreach (ComGroupSignal signal in signalGroup)
          {
            // Cases are created for every member of every Tx group. Plain signals and groups
            // themselves get no case here.
            CCodeSwitchCase signalCase = new CCodeSwitchCase(idSwitch, signal.Identifier);

            // simple copyArray command to update the shadow buffer
            CCodePointerTypeDeclarationStatement uint8Pointer = new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8);
            ICCodeExpression srcPtr = new CCodeCastExpression(uint8Pointer, new CCodeVariableReferenceExpression(dataVariable));
            // The destination is the member's own buffer. TriggerTransmit packs that buffer once
            // SendSignalGroup has flagged the group as updated.
            ICCodeExpression destPtr = new CCodeCastExpression(uint8Pointer, new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf, signal.BufferVariable));
            ICCodeExpression byteSize = DataTypeHelper.GetByteCount(signal).ToCodeExpression();
            // The argument order matches SendSignal: caller data first, member buffer second, byte
            // count last.
            CCodeFunctionInvokeStatement copyFunction = new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_CopyArray, srcPtr, destPtr, byteSize);
            signalCase.Statements.Add(copyFunction);
            // Each member case ends with break, and nothing is flagged or triggered here.
            signalCase.Statements.Add(new CCodeBreakStatement());
          }
        }
      }
      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create function to invalidate a signal.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateInvalidateSignal(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_InvalidateSignal)
        {
          Comment = CodeComments.FunctionInvalidateSignal,
          ReturnType = CCodeBaseType.UInt8
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId), TargetCodeIdentifier.Parameter_SignalId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      // InvalidateSignal returns UInt8, which is set in the initializer above. Result_NA is passed
      // to its guard and its default case.
      module.ReturnComment = CodeComments.ReturnStatus;

      // check if all is initialized
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_InvalidateSignal", TargetCodeIdentifier.Result_NA);

      // main switch which selects the signal
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement()
      {
        Expression = new CCodeVariableReferenceExpression(idVariable)
      };
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_InvalidateSignal", TargetCodeIdentifier.Result_NA, "COM_E_PARAM");
      definition.Statements.Add(idSwitch);

      // create signal cases
      foreach (ComSignal signal in configuration.Ipdus.OfType<ComTxIpdu>().SelectMany(ipdu => ipdu.SignalRef.OfType<ComSignal>()))
      {
        // Add switch statement for each Tx signal to Invalidate or Rx Notify
        CCodeSwitchCase signalSwitch = new CCodeSwitchCase(idSwitch, signal.Identifier);
        // The value used is DataInvalidValue when set, otherwise InitValue, otherwise 0. With no
        // invalid value and an InitValue of 7 the local becomes 7, and with neither value it
        // becomes 0.
        long value = signal.DataInvalidValue ?? signal.InitValue.GetValueOrDefault();

        // Add default Invalid value
        CCodeVariableDefinitionStatement invalidDef = new CCodeVariableDefinitionStatement(DataTypeHelper.GetDataType(signal), TargetCodeIdentifier.Identifier_InvalidValue, DataTypeHelper.UIntToString(value).ToCodeExpression());
        // The invalid value is held in a case-local variable of the signal's own data type, so its
        // address can be passed on as a data pointer.
        signalSwitch.Definitions.Add(invalidDef);

        // Add Code statement
        CCodeUnaryOperatorExpression arg1 = new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf,
            new CCodeVariableReferenceExpression(TargetCodeIdentifier.Identifier_InvalidValue));
        // The case returns the result of the generated SendSignal for the same ID with the local's
        // address. Invalidation therefore reuses SendSignal's copy, filter and trigger statements,
        // and no break is needed after the return.
        signalSwitch.Statements.Add(new CCodeFunctionReturnStatement(new CCodeFunctionInvokeExpression(TargetCodeIdentifier.Function_SendSignal, new CCodeVariableReferenceExpression(idVariable), arg1)));
      }
      // InvalidateSignal is declared in the header and defined in the source file.
      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create function to invalidate a shadow signal.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateInvalidateShadowSignal(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_InvalidateShadowSignal)
        {
          Comment = CodeComments.FunctionInvalidateShadowSignal
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId), TargetCodeIdentifier.Parameter_SignalId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);

      // check if all is initialized
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_InvalidateShadowSignal", null);

      // main signal switch
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement()
      {
        Expression = new CCodeVariableReferenceExpression(idVariable)
      };
      // This function has no return type, so null is passed to both the guard and the error
      // helper.
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_InvalidateShadowSignal", null, "COM_E_PARAM");
      definition.Statements.Add(idSwitch);

      // create signal cases
      foreach (ComSignalGroup signalGroup in configuration.Ipdus.OfType<ComTxIpdu>().SelectMany(pdu => pdu.SignalRef.OfType<ComSignalGroup>()))
      {
        // One case is created for each member of every Tx group, the same ID set that
        // UpdateShadowSignal switches on.
        foreach (ComGroupSignal signal in signalGroup)
        {
          CCodeSwitchCase signalSwitch = new CCodeSwitchCase(idSwitch, signal.Identifier);
          // The same fallback applies: DataInvalidValue, then InitValue, then 0.
          long value = signal.DataInvalidValue ?? signal.InitValue.GetValueOrDefault();

          CCodeVariableDefinitionStatement invalidDef = new CCodeVariableDefinitionStatement(DataTypeHelper.GetDataType(signal), TargetCodeIdentifier.Identifier_InvalidValue, new CCodePrimitiveExpression(DataTypeHelper.UIntToString(value)));
          signalSwitch.Definitions.Add(invalidDef);

          CCodeUnaryOperatorExpression arg1 = new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf,
            new CCodeVariableReferenceExpression(invalidDef));
          // The member's invalid value is written through the generated UpdateShadowSignal with
          // the same ID. Only the member buffer changes, and nothing is flagged or sent here.
          signalSwitch.Statements.Add(new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_UpdateShadowSignal, new CCodeVariableReferenceExpression(idVariable), arg1));
          // The break is needed because the call is a plain statement, not a return.
          signalSwitch.Statements.Add(new CCodeBreakStatement());
        }
      }
      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    /// Create function to invalidate a signal group.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateInvalidateSignalGroup(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_InvalidateSignalGroup)
        {
          Comment = CodeComments.FunctionInvalidateSignalGroup,
          ReturnType = CCodeBaseType.UInt8
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalGroupId), TargetCodeIdentifier.Parameter_SignalGroupId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      module.ReturnComment = CodeComments.ReturnStatus;
      
      // check if all is initialized
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_InvalidateSignalGroup", TargetCodeIdentifier.Result_NA);

      // main switch
      CCodeSwitchStatement groupSwitch = new CCodeSwitchStatement()
      {
        Expression = new CCodeVariableReferenceExpression(idVariable)
      };
      CodeBlockHelper.AddDetReportError(groupSwitch.DefaultStatements, "COMServiceId_InvalidateSignalGroup", TargetCodeIdentifier.Result_NA, "COM_E_PARAM");
      definition.Statements.Add(groupSwitch);

      // create signal cases
      foreach (ComSignalGroup signalGroup in configuration.Ipdus.OfType<ComTxIpdu>().SelectMany(pdu => pdu.SignalRef.OfType<ComSignalGroup>()))
      {
        // One case is created for each group of each Tx IPDU.
        CCodeSwitchCase signalSwitch = new CCodeSwitchCase(groupSwitch, signalGroup.Identifier);

        foreach (ComGroupSignal grpSignal in signalGroup)
        {
          // Each member is invalidated through InvalidateShadowSignal, with its identifier emitted
          // as a constant argument. The invalid values are written into the member buffers before
          // the send below.
          signalSwitch.Statements.Add(new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_InvalidateShadowSignal, new CCodePrimitiveExpression(grpSignal.Identifier)));
        }

        CCodeFunctionInvokeExpression sendSignalGroup = new CCodeFunctionInvokeExpression(TargetCodeIdentifier.Function_SendSignalGroup, new CCodeVariableReferenceExpression(idVariable));
        // After all members are written, SendSignalGroup is called with the incoming group ID and
        // its result is returned. That call flags the group as updated and applies the group's
        // filter and trigger statements.
        signalSwitch.Statements.Add(new CCodeFunctionReturnStatement(sendSignalGroup));
      }
      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create Com_TriggerIPDUSend function.
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateTriggerIpduSend(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_TriggerIpduSend)
        {
          Comment = CodeComments.FunctionTriggerIpduTransmit
        };

      // parameter
      CCodeVariableDeclarationStatement txPduIdArgument = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_TxPduId)
      {
        Comment = CodeComments.TxPduId
      };
      CCodeVariableReferenceExpression txPduIdReference = new CCodeVariableReferenceExpression(txPduIdArgument);
      module.Parameters.Add(txPduIdArgument);

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);

      // PDU ID switch
      CCodeSwitchStatement pduSwitch = new CCodeSwitchStatement()
      {
        Expression = txPduIdReference
      };
      // TriggerIpduSend has no return type, so null is passed to the error helper for unknown PDU
      // IDs.
      CodeBlockHelper.AddDetReportError(pduSwitch.DefaultStatements, "COMServiceId_TriggerIPDUSend", null, "COM_E_PARAM");
      definition.Statements.Add(pduSwitch);

      // create pdu cases with trigger request statements
      foreach (ComTxIpdu ipdu in configuration.Ipdus.OfType<ComTxIpdu>())
      {
        // Cases are labelled with the IPDU's Identifier, while TriggerTransmit and TxConfirmation
        // label theirs with TargetName.
        CCodeSwitchCase pduCase = new CCodeSwitchCase(pduSwitch, ipdu.Identifier);
        // The trigger flag is the negated TMS global defined by CreateTmsCheck. It is kept in a
        // local so the condition can be rebuilt around it below.
        ICCodeExpression triggerFlag = new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.Negation, new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.TmsGlobal)));

        CCodeIfStatement tmsCheckGlobal = new CCodeIfStatement
        {
          Condition = triggerFlag
        };
        // A true condition breaks out of the switch case, so the timers are not reloaded and no
        // transmission is attempted.
        tmsCheckGlobal.TrueStatements.Add(new CCodeBreakStatement());
        pduCase.Statements.Add(tmsCheckGlobal);

        // add min delay
        if (ipdu.MinimumDelayTimeFactor != null)
        {
          CCodeVariableReferenceExpression delay = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.DelayTimer));
          ICCodeExpression ifSecondArg = new CCodeBinaryOperatorExpression(delay, CCodeBinaryOperatorType.GreaterThan, 0);
          // With a minimum delay, the condition becomes !TmsGlobal || DelayTimer > 0. A request is
          // then dropped while the delay set by the previous request is still counting down in
          // MainFunctionTx.
          tmsCheckGlobal.Condition = new CCodeBinaryOperatorExpression(triggerFlag, CCodeBinaryOperatorType.LogicalOr, ifSecondArg);
          // Each accepted request reloads the delay timer with the minimum delay factor. With a
          // factor of 5 and MainFunctionTx decrementing once per call, further requests are
          // dropped for 5 calls, unless TxConfirmation sets the timer to 0 first.
          pduCase.Statements.Add(new CCodeAssignStatement(delay, CCodeAssignOperatorType.Assign, DataTypeHelper.UIntToString(ipdu.MinimumDelayTimeFactor.Value)));
        }

        // add Timeout
        if (ipdu.TimeOutFactor > 0)
        {
          // A positive timeout factor reloads the deadline timer on each accepted request.
          // MainFunctionTx counts it down and calls the timeout notifications when it reaches 0.
          pduCase.Statements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.DeadlineTimer)), CCodeAssignOperatorType.Assign, DataTypeHelper.UIntToString(ipdu.TimeOutFactor)));
        }

        // create buffer for the triggertx-statement
        CCodeVariableDefinitionStatement buffer = new CCodeVariableDefinitionStatement()
        {
          Declaration = new CCodeVariableDeclarationStatement
          {
            Type = CCodeBaseType.UInt8,
            Name = "sdu",
            IsStatic = true
          }
        };
        // The SDU buffer is a static uint8 array sized to the IPDU, so its storage outlives the
        // call.
        buffer.Declaration.ArraySizes.Add(ipdu.Size);
        CCodeVariableReferenceExpression bufferRef = new CCodeVariableReferenceExpression(buffer);

        // frame is a static Type_PduInfo initialised as {sdu, Size}. It points at the buffer above
        // and carries its length.
        CCodeVariableDefinitionStatement frame = new CCodeVariableDefinitionStatement
        {
          Declaration = new CCodeVariableDeclarationStatement
          {
            Type = new CCodeTypeReference(TargetCodeIdentifier.Type_PduInfo),
            Name = "frame",
            IsStatic = true
          },
          InitExpression = new CCodeExpressionCollection
          {
            bufferRef,
            ipdu.Size.ToCodeExpression()
          }
        };

        // add code to pdu case
        pduCase.Definitions.Add(buffer);
        // Both definitions go into this case's own definitions block, one pair per PDU.
        pduCase.Definitions.Add(frame);
        ICCodeExpression triggerArg = new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf, new CCodeVariableReferenceExpression(frame));
        // The generated TriggerTransmit is called with the IPDU's TargetName, which matches the
        // labels of its cases, and with the frame's address so that it packs the signals into sdu.
        CCodeFunctionInvokeExpression triggerInvoke = new CCodeFunctionInvokeExpression(TargetCodeIdentifier.Function_TriggerTransmit
          , ipdu.TargetName.ToCodeExpression(), triggerArg);
        CCodeIfStatement triggerSucess = new CCodeIfStatement(){
          Condition = new CCodeBinaryOperatorExpression(triggerInvoke, CCodeBinaryOperatorType.ValueEquality, TargetCodeIdentifier.Result_OK.ToCodeExpression())
        };
        pduCase.Statements.Add(triggerSucess);

        // The PduR transmit statement from CodeBlockHelper is placed only in the branch where
        // TriggerTransmit returned Result_OK, and it uses the same frame address.
        CodeBlockHelper.AddPdurComTransmitStatement(triggerSucess.TrueStatements, triggerArg, ipdu);
        pduCase.Statements.Add(new CCodeBreakStatement());
      }
      // Only the definition is added, and no header declaration is emitted for TriggerIpduSend.
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create main Tx function
    /// </summary>
    /// <param name="codeModule">CCode module, where the methods can be defined.</param>
    /// <param name="configuration">Instance of IComConfiguration interface.</param>
    public static void CreateMainFunctionTx(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_MainTx)
        {
          Comment = CodeComments.FunctionMainTx
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);

      // check statement
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_MainFunctionTx", null);

      // create code for each pdu
      foreach (ComTxIpdu ipdu in configuration.Ipdus.OfType<ComTxIpdu>())
      {
        // minimum delay
        if (ipdu.MinimumDelayTimeFactor != null)
        {
          // Delay handling is emitted only for PDUs with a minimum delay factor. The timer is
          // decremented only while it is above 0, so it stops at 0.
          ICCodeExpression minDelay = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.DelayTimer));
          CCodeIfStatement delayCheck = new CCodeIfStatement
          {
            Condition = new CCodeBinaryOperatorExpression(minDelay, CCodeBinaryOperatorType.GreaterThan, 0),
            Comment = string.Format(CodeComments.MinimumDelay, ipdu.Identifier)
          };
          delayCheck.TrueStatements.Add(new CCodePostfixStatement(minDelay, CCodePostfixOperatorType.Decrement));
          definition.Statements.Add(delayCheck);
        }

        // Timeout
        if (ipdu.TimeOutFactor > 0)
        {
          // general timeout decrement
          ICCodeExpression timeout = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.DeadlineTimer));
          // The deadline timer is likewise decremented only while it is above 0.
          CCodeIfStatement timeoutCheck = new CCodeIfStatement
          {
            Condition = new CCodeBinaryOperatorExpression(timeout, CCodeBinaryOperatorType.GreaterThan, 0),
            Comment = string.Format(CodeComments.Timeout, ipdu.Identifier)
          };
          timeoutCheck.TrueStatements.Add(new CCodePostfixStatement(timeout, CCodePostfixOperatorType.Decrement));
          definition.Statements.Add(timeoutCheck);

          // timeout check
          CCodeIfStatement timeoutExpired = new CCodeIfStatement { Condition = new CCodeBinaryOperatorExpression(timeout, CCodeBinaryOperatorType.ValueEquality, 0) };
          // The expiry test runs on every call, so the timeout notifications fire on each call
          // while the timer stays at 0, until TriggerIpduSend reloads it.
          definition.Statements.Add(timeoutExpired);

          // Call Timout notifictaion for all signals of current Pdu
          foreach (IComExtendedSignal signal in ipdu.SignalRef.Where(signal => !string.IsNullOrWhiteSpace(signal.TimeoutNotification)))
          {
            // Only entries with a non-blank TimeoutNotification name are called, and each name is
            // emitted as a call with no arguments.
            timeoutExpired.TrueStatements.Add(new CCodeFunctionInvokeStatement(signal.TimeoutNotification));
          }
        }

        // Cyclic
        if (ipdu.IsPolled)
        {
          // general cyclic timer decrement
          if (ipdu.TimePeriodFactor != null)
          {
            // Cyclic handling requires a polled PDU and a TimePeriodFactor, and a PDU that lacks
            // either gets no cyclic code.
            ICCodeExpression cyclic = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.CyclicTimer));
            CCodeIfStatement cyclicCheck = new CCodeIfStatement
            {
              Condition = new CCodeBinaryOperatorExpression(cyclic, CCodeBinaryOperatorType.GreaterThan, 0),
              Comment = string.Format(CodeComments.CyclicTransmission, ipdu.Identifier)
            };
            cyclicCheck.TrueStatements.Add(new CCodePostfixStatement(cyclic, CCodePostfixOperatorType.Decrement));
            definition.Statements.Add(cyclicCheck);

            // cyclic transmit request
            CCodeIfStatement cyclicSend = new CCodeIfStatement { Condition = new CCodeBinaryOperatorExpression(cyclic, CCodeBinaryOperatorType.ValueEquality, 0) };
            // When the cyclic timer reaches 0, the PDU is triggered and the timer is reloaded in
            // the same call. With a period factor of 10 and the timer just reloaded to 10, the
            // tenth following call takes it from 1 to 0 and triggers again, so there is one
            // trigger every 10 calls.
            CodeBlockHelper.AddTriggerStatement(cyclicSend.TrueStatements, ipdu);
            cyclicSend.TrueStatements.Add(new CCodeAssignStatement(cyclic, CCodeAssignOperatorType.Assign, DataTypeHelper.UIntToString(ipdu.TimePeriodFactor.Value)));
            definition.Statements.Add(cyclicSend);
          }
        }

        // confirmation (pdu confirmation should only be called once)
        if (ipdu.SignalProcessing != null && ipdu.SignalProcessing == EnumComIPduSignalProcessing.DEFERED)
        {
          // The deferred confirmation block is emitted only for a deferred PDU with at least one
          // notification name. It consumes the confirm flag that the generated TxConfirmation
          // sets.
          if (ipdu.SignalRef.Any(signal => !string.IsNullOrEmpty(signal.Notification)))
          {
            ICCodeExpression confirmExpr = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.ConfirmFlag));
            CCodeIfStatement confirmSignal = new CCodeIfStatement { Condition = confirmExpr };
            definition.Statements.Add(confirmSignal);
            foreach (IComExtendedSignal signal in ipdu.SignalRef.Where(signal => !string.IsNullOrEmpty(signal.Notification)))
            {
              confirmSignal.TrueStatements.Add(new CCodeFunctionInvokeStatement(signal.Notification));
            }
            // The flag is cleared after the notifications, so each confirmation leads to one round
            // of calls.
            confirmSignal.TrueStatements.Add(new CCodeAssignStatement(confirmExpr, CCodeAssignOperatorType.Assign, false));
          }
        }

      }
      // Only the definition is added, and no header declaration is emitted for the Tx main
      // function.
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create Com_TxConfirmation function.
    /// </summary>
    /// <param name="codeModule">Module, where the functions are.</param>
    /// <param name="configuration">Contains information about data types, signals, etc.</param>
    public static void CreateTxConfirmation(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_TxConfirmation)
        {
          Comment = CodeComments.FunctionTxConfirmation
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CCodeVariableDeclarationStatement param = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_TxPduId)
      {
        Comment = CodeComments.TxPduId
      };
      module.Parameters.Add(param);

      // add init guard
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_TxConfirmation", null);

      // main switch
      CCodeSwitchStatement pduSwitch = new CCodeSwitchStatement { Expression = new CCodeVariableReferenceExpression(param) };
      // TxConfirmation has no return type, so null is passed to both the guard and the error
      // helper.
      CodeBlockHelper.AddDetReportError(pduSwitch.DefaultStatements, "COMServiceId_TxConfirmation", null, "COM_E_PARAM");
      definition.Statements.Add(pduSwitch);

      // create all tx ipdu cases
      foreach (ComTxIpdu ipdu in configuration.Ipdus.OfType<ComTxIpdu>())
      {
        // case for the current tx ipdu
        CCodeSwitchCase txConfirmCase = new CCodeSwitchCase(pduSwitch, ipdu.TargetName);

        // if any signal has a notification call
        if (ipdu.SignalRef.Any(signal => !string.IsNullOrEmpty(signal.Notification)))
        {
          // immediate signal processing
          if (ipdu.SignalProcessing != null && ipdu.SignalProcessing == EnumComIPduSignalProcessing.IMMEDIATE)
          {
            // yes => call the notification directly
            foreach (IComExtendedSignal signal in ipdu.SignalRef.Where(signal => !string.IsNullOrEmpty(signal.Notification)))
            {
              // With IMMEDIATE processing the notifications are called inside the confirmation
              // itself, in SignalRef order. Any other setting, including no setting, sets the
              // PDU's confirm flag instead.
              txConfirmCase.Statements.Add(new CCodeFunctionInvokeStatement(signal.Notification));
            }
          }
          else
          {
            // no => call it later
            txConfirmCase.Statements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.ConfirmFlag)), CCodeAssignOperatorType.Assign, true));
          }
        }

        // minimum delay
        if (ipdu.MinimumDelayTimeFactor != null)
        {
          ICCodeExpression delayCounterRef = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.DelayTimer));
          // The delay timer is cleared on confirmation. This ends the minimum delay set by
          // TriggerIpduSend early, so the next request is accepted.
          txConfirmCase.Statements.Add(new CCodeAssignStatement(delayCounterRef, CCodeAssignOperatorType.Assign, 0));
        }
        // The break ends the case after the notification and delay statements.
        txConfirmCase.Statements.Add(new CCodeBreakStatement());
      }
      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create Com_TriggerTransmit function.
    /// </summary>
    /// <param name="codeModule">Module, where the functions are.</param>
    /// <param name="configuration">Contains information about data types, signals, etc.</param>
    public static void CreateTriggerTransmit(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_TriggerTransmit)
        {
          Comment = CodeComments.FunctionTriggerTransmit
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);

      // add parameter
      CCodeVariableDeclarationStatement pduArgument = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_TxPduId)
      {
        Comment = CodeComments.TxPduId
      };
      module.Parameters.Add(pduArgument);
      CCodeVariableDeclarationStatement infoArgument = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduInfo)), TargetCodeIdentifier.Identifier_PduInfoPtr)
      {
        Comment = CodeComments.PduInfoPtr
      };
      module.Parameters.Add(infoArgument);
      // The function returns Type_StdReturn, and Result_NOK is passed to the guard and to the
      // default case.
      module.ReturnType = new CCodeTypeReference(TargetCodeIdentifier.Type_StdReturn);
      module.ReturnComment = CodeComments.ReturnStatus;

      // have all services been initialized
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_TriggerTransmit", TargetCodeIdentifier.Result_NOK);

      // check for valid pdu id
      CCodeSwitchStatement pduSwitch = new CCodeSwitchStatement { Expression = new CCodeVariableReferenceExpression(pduArgument) };
      CodeBlockHelper.AddDetReportError(pduSwitch.DefaultStatements, "COMServiceId_TriggerTransmit", TargetCodeIdentifier.Result_NOK, "COM_E_PARAM");
      definition.Statements.Add(pduSwitch);

      // create the cases for all tx signals
      foreach (ComTxIpdu ipdu in configuration.Ipdus.Where(ipdu => ipdu is ComTxIpdu).OfType<ComTxIpdu>())
      {
        CCodeSwitchCase txPduCase = new CCodeSwitchCase(pduSwitch, ipdu.TargetName);
        // infoPtr selects the SDU data pointer member of the PduInfo argument with pointer member
        // selection (->). Every signal of the PDU is packed relative to it.
        ICCodeExpression infoPtr = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(infoArgument), TargetCodeIdentifier.Identifier_SignalDataUnitPointer, CCodeSelectionOperatorType.True);
        foreach (IComExtendedSignal signal in ipdu.SignalRef)
        {
          // Pack statements go straight into the case by default. For a group they are redirected
          // into the body of the updated-flag check.
          ICCodeBlockStatementsSection definitions = txPduCase.Statements;
          // check if signal group was updated (one shadow buffer statement for the whole ipdu)
          if (signal is ComSignalGroup)
          {
            CCodeVariableReferenceExpression varGroupRef = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(signal, VariableUtil.NameExtension.SignalBuffer));
            CCodeStructMemberSelectionExpression structMember = new CCodeStructMemberSelectionExpression(varGroupRef, TargetCodeIdentifier.Identifier_Updated);
            CCodeIfStatement shadowBufferCheck = new CCodeIfStatement { Condition = structMember, Comment = CodeComments.CheckShadowBuffers };
            // The flag is cleared first inside the check. A group's members are therefore packed
            // once after each SendSignalGroup or Init, and not on later calls.
            shadowBufferCheck.TrueStatements.Add(new CCodeAssignStatement(structMember, CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression(false)));

            txPduCase.Statements.Add(shadowBufferCheck);
            definitions = shadowBufferCheck.TrueStatements;
          }

          // check each basic signal (only one for signals, more for groups)
          foreach (ComBasicSignal basicsignal in ComConfiguration.GetSignals(signal))
          {
            ICCodeExpression signalDataPtr = basicsignal.BufferVariable;
            // Packing into the SDU is delegated to CodeBlockHelper.AddDsfralPackStatement, with
            // the basic signal's buffer as the data expression.
            CodeBlockHelper.AddDsfralPackStatement(definitions, infoPtr, signalDataPtr, basicsignal);
          }
        }
        txPduCase.Statements.Add(new CCodeBreakStatement());
      }
      // Result_OK is returned after the switch.
      definition.Statements.Add(new CCodeFunctionReturnStatement(TargetCodeIdentifier.Result_OK.ToCodeExpression()));

      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create ReceiveSignal function.
    /// </summary>
    /// <param name="codeModule">Module, where the functions are.</param>
    /// <param name="configuration">Contains information about data types, signals, etc.</param>
    public static void CreateReceiveSignal(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_ReceiveSignal)
        {
          Comment = CodeComments.FunctionReceiveSignal
        };

      // definition
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId), TargetCodeIdentifier.Parameter_SignalId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      // Unlike SendSignal, the data pointer here is not const-qualified.
      CCodeVariableDeclarationStatement dataVariable = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.Void), TargetCodeIdentifier.Parameter_SignalDataPointer)
      {
        Comment = CodeComments.SignalDataPtr
      };
      module.Parameters.Add(dataVariable);
      module.ReturnType = CCodeBaseType.UInt8;
      module.ReturnComment = CodeComments.ReturnStatus;
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_ReceiveSignal", TargetCodeIdentifier.Result_NA);

      // signal switch
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement { Expression = new CCodeVariableReferenceExpression(idVariable) };
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_ReceiveSignal", TargetCodeIdentifier.Result_NA, "COM_E_PARAM");
      definition.Statements.Add(idSwitch);

      // create cases for all signals
      foreach (IComIpdu pdu in configuration.Ipdus.Where(signals => !(signals is ComTxIpdu)))
      {
        // Every IPDU that is not a ComTxIpdu is treated as receive, and only its plain ComSignal
        // entries get cases.
        foreach (ComSignal signal in pdu.SignalRef.OfType<ComSignal>())
        {
          CCodeSwitchCase signalCase = new CCodeSwitchCase(idSwitch, signal.Identifier);
          CCodePointerTypeDeclarationStatement uint8Pointer = new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8);
          ICCodeExpression srcPtr = new CCodeCastExpression(uint8Pointer, new CCodeVariableReferenceExpression(dataVariable));
          ICCodeExpression destPtr = new CCodeCastExpression(uint8Pointer, new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf, signal.BufferVariable));
          ICCodeExpression byteSize = DataTypeHelper.GetByteCount(signal).ToCodeExpression();
          // The locals are named destPtr and srcPtr, but the signal buffer is passed first and the
          // caller's pointer second. That is the reverse of SendSignal's order.
          CCodeFunctionInvokeStatement copyFunction = new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_CopyArray, destPtr, srcPtr, byteSize);
          signalCase.Statements.Add(copyFunction);
          signalCase.Statements.Add(new CCodeBreakStatement());
        }
      }

      definition.Statements.Add(new CCodeFunctionReturnStatement(TargetCodeIdentifier.Result_OK.ToCodeExpression()));

      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create ReceiveSignalGroup function.
    /// </summary>
    /// <param name="codeModule">Module, where the functions are.</param>
    /// <param name="configuration">Contains information about data types, signals, etc.</param>
    public static void CreateReceiveSignalGroup(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_ReceiveSignalGroup)
        {
          Comment = CodeComments.FunctionReceiveSignalGroup
        };

      // definition
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalGroupId), TargetCodeIdentifier.Parameter_SignalGroupId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      module.ReturnType = CCodeBaseType.UInt8;
      module.ReturnComment = CodeComments.ReturnStatus;
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_ReceiveSignalGroup", TargetCodeIdentifier.Result_NA);
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement { Expression = new CCodeVariableReferenceExpression(idVariable) };
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_ReceiveSignalGroup", TargetCodeIdentifier.Result_NA, "COM_E_PARAM");
      definition.Statements.Add(idSwitch);
      foreach (IComIpdu pdu in configuration.Ipdus.Where(signalGroup => !(signalGroup is ComTxIpdu)))
      {
        foreach (ComSignalGroup signalGroup in pdu.SignalRef.OfType<ComSignalGroup>())
        {
          CCodeSwitchCase signalCase = new CCodeSwitchCase(idSwitch, signalGroup.Identifier);
          CCodeVariableReferenceExpression varRef = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(signalGroup, VariableUtil.NameExtension.SignalBuffer));
          CCodeStructMemberSelectionExpression structMember = new CCodeStructMemberSelectionExpression(varRef, TargetCodeIdentifier.Identifier_Updated);
          // Receiving a group only sets its updated flag. ReceiveShadowSignal's refresh block
          // copies the member buffers into the shadow buffer while this flag is set.
          signalCase.Statements.Add(new CCodeAssignStatement(structMember, CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression(true)));
          signalCase.Statements.Add(new CCodeBreakStatement());
        }
      }

      definition.Statements.Add(new CCodeFunctionReturnStatement(TargetCodeIdentifier.Result_OK.ToCodeExpression()));

      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create ReceiveShadowSignal function.
    /// </summary>
    /// <param name="codeModule">Module, where the functions are.</param>
    /// <param name="configuration">Contains information about data types, signals, etc.</param>
    public static void CreateReceiveShadowSignal(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_ReceiveShadowSignal)
        {
          Comment = CodeComments.FunctionReceiveShadowSignal
        };

      // definition
      CCodeVariableDeclarationStatement idVariable = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId), TargetCodeIdentifier.Parameter_SignalId)
      {
        Comment = CodeComments.SignalId
      };
      module.Parameters.Add(idVariable);
      CCodeVariableDeclarationStatement dataVariable = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.Void), TargetCodeIdentifier.Parameter_SignalDataPointer)
      {
        Comment = CodeComments.SignalDataPtr
      };
      module.Parameters.Add(dataVariable);
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_ReceiveShadowSignal", null);
      CCodeSwitchStatement idSwitch = new CCodeSwitchStatement { Expression = new CCodeVariableReferenceExpression(idVariable) };
      CodeBlockHelper.AddDetReportError(idSwitch.DefaultStatements, "COMServiceId_ReceiveShadowSignal", null, "COM_E_PARAM");
      foreach (IComIpdu pdu in configuration.Ipdus.Where(signalGroup => !(signalGroup is ComTxIpdu)))
      {
        foreach (ComSignalGroup signalGroup in pdu.SignalRef.OfType<ComSignalGroup>())
        {
          // Each Rx group gets a static shadow buffer of the group's data type, named shadowBuffer
          // followed by the group identifier, so it keeps its content between calls.
          CCodeVariableDefinitionStatement updateBuffer = new CCodeVariableDefinitionStatement(DataTypeHelper.GetDataType(signalGroup),
            "shadowBuffer" + signalGroup.Identifier)
          {
            Declaration = { IsStatic = true }
          };
          CCodeVariableReferenceExpression shadowBufferReference = new CCodeVariableReferenceExpression(updateBuffer);
          // The shadow buffers are function-level definitions, so every switch case and refresh
          // block can reach them.
          definition.Definitions.Add(updateBuffer);
          CCodeVariableReferenceExpression varRef = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(signalGroup, VariableUtil.NameExtension.SignalBuffer));
          CCodeStructMemberSelectionExpression structMember = new CCodeStructMemberSelectionExpression(varRef, TargetCodeIdentifier.Identifier_Updated);
          CCodeIfStatement shadowBufferCheck = new CCodeIfStatement
          {
            Condition = structMember,
            Comment = CodeComments.CheckShadowBuffers
          };
          // Clearing the flag inside the check limits each group to one refresh per
          // ReceiveSignalGroup or Init.
          shadowBufferCheck.TrueStatements.Add(new CCodeAssignStatement(structMember, CCodeAssignOperatorType.Assign, new CCodePrimitiveExpression(false)));
          // Refresh blocks are added to the body in group order, ahead of the switch.
          definition.Statements.Add(shadowBufferCheck);

          // add cases for all group signals. each case should copy the signal to the shadow buffer
          foreach (ComGroupSignal signal in signalGroup)
          {
            CCodeSwitchCase signalCase = new CCodeSwitchCase(idSwitch, signal.Identifier);
            CCodePointerTypeDeclarationStatement uint8Pointer = new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8);
            ICCodeExpression srcPtr = new CCodeCastExpression(uint8Pointer, new CCodeVariableReferenceExpression(dataVariable));
            ICCodeExpression destPtr = new CCodeCastExpression(uint8Pointer, new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf,
              new CCodeStructMemberSelectionExpression(shadowBufferReference, VariableUtil.NameProvider(signal, VariableUtil.NameExtension.Element))));
            ICCodeExpression byteSize = DataTypeHelper.GetByteCount(signal).ToCodeExpression();
            // Each member's case passes the member's shadow element first and the caller's pointer
            // second. These are the same positions ReceiveSignal uses with the signal buffer.
            signalCase.Statements.Add(new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_CopyArray, destPtr, srcPtr, byteSize));
            signalCase.Statements.Add(new CCodeBreakStatement());

            // srcPtr is reused for the member's own buffer, while destPtr still points at the
            // member's shadow element. The refresh block thus gets one copy per member, buffer
            // first and shadow element second, with the same byte count.
            srcPtr = new CCodeCastExpression(uint8Pointer, new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressReferenceOf, signal.BufferVariable));
            shadowBufferCheck.TrueStatements.Add(new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_CopyArray, srcPtr, destPtr, byteSize));
          }
        }
      }
      // The switch is added only after all refresh blocks. On each call, the shadow copies of
      // updated groups are refreshed before the requested member is copied.
      definition.Statements.Add(idSwitch);

      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create main function RX
    /// </summary>
    /// <param name="codeModule">Module, where the functions are defined.</param>
    /// <param name="configuration">Contains information about data types, signals, etc.</param>
    public static void CreateMainFunctionRx(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_MainRx)
        {
          Comment = CodeComments.FunctionMainRx
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_MainFunctionRx", null);

      // add cases for all signals and reset
      foreach (IComIpdu ipdu in configuration.Ipdus.Where(signals => !(signals is ComTxIpdu)))
      {
        // Only deferred receive PDUs get a confirmation block. The generated RxIndication sets
        // their confirm flag.
        if (ipdu.SignalProcessing != null && ipdu.SignalProcessing == EnumComIPduSignalProcessing.DEFERED)
        {
          // deferred rx-confirmation
          ICCodeExpression confirmExpr = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.ConfirmFlag));
          CCodeIfStatement confirmSignal = new CCodeIfStatement { Condition = confirmExpr };
          // Non-blank notification names are called in SignalRef order, and then the flag is
          // cleared. The block is emitted even when no name exists, and then it only clears the
          // flag.
          foreach (IComExtendedSignal signal in ipdu.SignalRef.Where(s => !string.IsNullOrWhiteSpace(s.Notification)))
          {
            confirmSignal.TrueStatements.Add(new CCodeFunctionInvokeStatement(signal.Notification));
          }
          confirmSignal.TrueStatements.Add(new CCodeAssignStatement(confirmExpr, CCodeAssignOperatorType.Assign, false));
          definition.Statements.Add(confirmSignal);
        }

        // timeout
        if (ipdu.TimeOutFactor > 0)
        {
          // decrement the deadline timer of the PDU
          ICCodeExpression ipduTimer = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipdu, VariableUtil.NameExtension.DeadlineTimer));
          // The deadline timer of each receive PDU with a positive timeout factor is decremented
          // while it is above 0.
          CCodeIfStatement ipduTimeout = new CCodeIfStatement { Condition = new CCodeBinaryOperatorExpression(ipduTimer, CCodeBinaryOperatorType.GreaterThan, 0) };
          ipduTimeout.Comment = String.Format(CodeComments.Timeout, ipdu.Identifier);
          ipduTimeout.TrueStatements.Add(new CCodePostfixStatement(ipduTimer, CCodePostfixOperatorType.Decrement));
          definition.Statements.Add(ipduTimeout);

          // signal notificiation
          CCodeIfStatement signalNotifcationStatement = new CCodeIfStatement { Condition = new CCodeBinaryOperatorExpression(ipduTimer, CCodeBinaryOperatorType.ValueEquality, 0) };
          // When the timer is 0, the timeout notifications are called. RxIndication reloads the
          // timer on each reception, so the notifications fire on every call once TimeOutFactor
          // main calls pass without a reception.
          definition.Statements.Add(signalNotifcationStatement);

          // call Notify functions of all signals
          foreach (IComExtendedSignal signalRef in ipdu.SignalRef.Where(signal => !string.IsNullOrWhiteSpace(signal.TimeoutNotification)))
          {
            signalNotifcationStatement.TrueStatements.Add(new CCodeFunctionInvokeStatement(signalRef.TimeoutNotification));
          }
        }
      }
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }

    /// <summary>
    ///   Create RxIndication function.
    /// </summary>
    /// <param name="codeModule">Module, where the functions are.</param>
    /// <param name="configuration">Contains information about data types, signals, etc.</param>
    public static void CreateRxIndication(CCodeModule codeModule, IComConfiguration configuration)
    {
      // declaration
      CCodeFunctionDeclarationStatement module =
        new CCodeFunctionDeclarationStatement(TargetCodeIdentifier.Function_RxIndication)
        {
          Comment = CodeComments.FunctionRxIndication
        };

      // definition
      CCodeFunctionDefinitionStatement definition = new CCodeFunctionDefinitionStatement(module);

      // parameter
      CCodeVariableDeclarationStatement pduArgument = new CCodeVariableDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), TargetCodeIdentifier.Parameter_RxPduId)
      {
        Comment = CodeComments.RxPduId
      };
      module.Parameters.Add(pduArgument);
      // The PduInfo argument is a pointer to const, read through its SDU data pointer member.
      CCodeVariableDeclarationStatement indicationArgument = new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(new CCodeTypeReference(TargetCodeIdentifier.Type_PduInfo)) { DestinationIsConst = true }, TargetCodeIdentifier.Identifier_PduInfoPtr)
      {
        Comment = CodeComments.PduInfoPtr
      };
      module.Parameters.Add(indicationArgument);
      CodeBlockHelper.AddComInitGuard(definition.Statements, "COMServiceId_RxIndication", null);
      CCodeSwitchStatement ipduSwitch = new CCodeSwitchStatement { Expression = new CCodeVariableReferenceExpression(pduArgument) };
      CodeBlockHelper.AddDetReportError(ipduSwitch.DefaultStatements, "COMServiceId_RxIndication", null, "COM_E_PARAM");
      definition.Statements.Add(ipduSwitch);

      // Copy function invokation in all cases where a copy function is needed.
      foreach (ComIpdu ipduCase in configuration.Ipdus.Where(ipdu => !(ipdu is ComTxIpdu)))
      {
        // The foreach casts each non-Tx entry to ComIpdu, so every such entry must be a ComIpdu.
        // Cases are labelled with the Identifier.
        CCodeSwitchCase caseStatement = new CCodeSwitchCase(ipduSwitch, ipduCase.Identifier);

        // reset deadline monitoring
        if (ipduCase.TimeOutFactor > 0)
        {
          // Each reception reloads the deadline timer that MainFunctionRx counts down.
          caseStatement.Statements.Add(new CCodeAssignStatement(new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipduCase, VariableUtil.NameExtension.DeadlineTimer)),
            CCodeAssignOperatorType.Assign, DataTypeHelper.UIntToString(ipduCase.TimeOutFactor)));
        }

        foreach (IComExtendedSignal signal in ipduCase.SignalRef)
        {
          // One if statement per configured entry collects the invalid-value comparisons of all
          // its basic signals. It stays without a condition when none of them applies.
          CCodeIfStatement updateSignal = new CCodeIfStatement();
          ICCodeExpression indPtr = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(indicationArgument), TargetCodeIdentifier.Identifier_SignalDataUnitPointer, CCodeSelectionOperatorType.True);
          foreach (ComBasicSignal basicsignal in ComConfiguration.GetSignals(signal))
          {
            // The unpack target is the signal buffer unless invalid-value handling redirects it to
            // a local below.
            ICCodeExpression destPtr = basicsignal.BufferVariable;

            // unpack content if all action handler failes, else invalidate signal
            if (basicsignal.DataInvalidValue.HasValue)
            {
              // Invalid-value handling needs both a DataInvalidValue on the basic signal and a
              // DataInvalidAction on the entry. Without both, the unpack writes straight into the
              // buffer.
              if(signal.DataInvalidAction.HasValue)
              {
                // replace => copy init value to buffer
                if (signal.DataInvalidAction.Value == EnumComDataInvalidAction.REPLACE)
                {
                  CCodeAssignStatement copyInitValue = new CCodeAssignStatement(basicsignal.BufferVariable, CCodeAssignOperatorType.Assign,
                    DataTypeHelper.UIntToString(basicsignal.InitValue.GetValueOrDefault()));
                  // With REPLACE, the else branch writes the init value (0 if absent) to the
                  // buffer, with one assignment per basic signal.
                  updateSignal.FalseStatements.Add(copyInitValue);
                }

                // add local variable to compare on cfe invalid value
                CCodeVariableDefinitionStatement localVariable = new CCodeVariableDefinitionStatement(DataTypeHelper.GetDataType(basicsignal), VariableUtil.NameProvider(basicsignal, VariableUtil.NameExtension.LocalBuffer), 0.ToCodeExpression());
                // A zero-initialised local of the signal's data type is added to the case
                // definitions, and it receives the unpacked value instead of the buffer.
                caseStatement.Definitions.Add(localVariable);

                // compare all signals against their invalid value
                destPtr = new CCodeVariableReferenceExpression(localVariable);
                ICCodeExpression invalidValueExpr = new CCodeBinaryOperatorExpression(destPtr,
                  CCodeBinaryOperatorType.ValueInequality, DataTypeHelper.UIntToString(basicsignal.DataInvalidValue.GetValueOrDefault()));

                // copy buffer in cfe variable as well
                updateSignal.TrueStatements.Add(new CCodeAssignStatement(basicsignal.BufferVariable, CCodeAssignOperatorType.Assign, destPtr));

                // only add the invalid condition to the if statement once at first handling
                updateSignal.Condition = updateSignal.Condition == null ? invalidValueExpr : new CCodeBinaryOperatorExpression(updateSignal.Condition, CCodeBinaryOperatorType.LogicalOr, invalidValueExpr);
              }
            }

            // The unpack helper writes into destPtr, which is either the buffer or the local. For
            // a group whose two members have invalid values, the condition becomes (l0 != inv0) ||
            // (l1 != inv1). The buffers are updated from the locals if either member differs, and
            // the else branch runs only when both equal their invalid values.
            CodeBlockHelper.AddDsfralUnpackStatement(caseStatement.Statements, destPtr, indPtr, basicsignal);
          }

          // data invalid notification
          if (updateSignal.Condition != null)
          {
            // A condition exists only when an action was present, so this switch always sees a
            // configured action.
            switch(signal.DataInvalidAction.GetValueOrDefault())
            {
              case EnumComDataInvalidAction.NOTIFY:
                // The if is added after the unpack statements, so the locals are filled before
                // they are compared.
                caseStatement.Statements.Add(updateSignal);
                updateSignal.Comment = CodeComments.InvalidateSignalNotify;
                // With NOTIFY, the else branch calls the entry's InvalidNotification and breaks
                // out of the PDU case. The remaining entries and notifications of this indication
                // are then skipped.
                updateSignal.FalseStatements.Add(new CCodeFunctionInvokeStatement(signal.InvalidNotification));
                updateSignal.FalseStatements.Add(new CCodeBreakStatement());
                break;

              case EnumComDataInvalidAction.REPLACE:
                // With REPLACE, the if keeps the init-value assignments in its else branch. Any
                // other action value leaves the if out of the case.
                caseStatement.Statements.Add(updateSignal);
                updateSignal.Comment = CodeComments.InvalidateSignalReplace;
                break;  
            }
          }

          if (!string.IsNullOrWhiteSpace(signal.Notification))
          {
            // Deferred PDUs only set the confirm flag, which MainFunctionRx consumes. Any other
            // processing setting calls the notification directly inside the indication.
            if (ipduCase.SignalProcessing == EnumComIPduSignalProcessing.DEFERED)
            {
              // ready for triggering upper layer signal indication
              ICCodeExpression confirmationFlag = new CCodeVariableReferenceExpression(VariableUtil.NameProvider(ipduCase, VariableUtil.NameExtension.ConfirmFlag));
              caseStatement.Statements.Add(new CCodeAssignStatement(confirmationFlag, CCodeAssignOperatorType.Assign, true));
            }
            else
            {
              CCodeFunctionInvokeStatement call = new CCodeFunctionInvokeStatement(signal.Notification);
              caseStatement.Statements.Add(call);
            }
          }
        }
        // The case's closing break comes after all entries of the PDU have been unpacked.
        caseStatement.Statements.Add(new CCodeBreakStatement());
      }
      // RxIndication is declared in the header and defined in the source file.
      codeModule.HeaderFile.FunctionDeclarations.Add(module);
      codeModule.SourceFile.FunctionDefinitions.Add(definition);
    }
  }
}
