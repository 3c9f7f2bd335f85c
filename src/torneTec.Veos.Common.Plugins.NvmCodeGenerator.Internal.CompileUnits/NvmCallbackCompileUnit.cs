/*
 * Builds the NvM_Cbk C source, which routes NvM's per-block notifications to the callbacks
 * configured for each NVRAM block. The configuration is stored at construction and read only when
 * the file is saved. At that point OnFileSaving checks whether an RTE interface exists, adds
 * includes, then appends the job-finished function followed by the init-block function. Each
 * function switches on BlockId with one case per block that names a callback. Without an RTE
 * interface, each function simply returns E_OK.
 */
namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.CompileUnits
{
    using torneTec.Common.CCodeDom.CCodeMembers;
    using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
    using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
    using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
    using System;


    class NvmCallbackCompileUnit : GeneratedSourceFile
    {
        private const string CallbackDefinitionsHeaderFile = "NvM_Cbk.h";
        private const string GeneratedRteInteractionHeaderFileName = "NvM_Rte_generated.h";

        /// <summary>
        /// Set once in the constructor and never null afterwards. OnFileSaving reads the RTE flag
        /// and the memory block list from it.
        /// </summary>
        private readonly INvMConfigData configurationData;

        /// <summary>
        /// Passes NvM_Cbk and the generator to the base class. A null configuration is rejected
        /// here, so the save-time code can use it without further checks.
        /// </summary>
        public NvmCallbackCompileUnit(ICodeGenerator generator, INvMConfigData configuration)
            : base("NvM_Cbk", generator)
        {
            if (configuration == null)
            {
                throw new System.ArgumentNullException("configuration");
            }

            this.configurationData = configuration;
        }

        /// <summary>
        /// The order of the two FunctionDefinitions.Add calls is the order of the functions in the
        /// output. The same rteAvailable value goes to the includes and to both bodies, so they
        /// always agree.
        /// </summary>
        protected override void OnFileSaving()
        {
            this.GeneratedCodeFile.FileHeaderComment.Description = "This file contains the callbacks from basic software module NVRAM Manager (NvM) to the RTE.";

            var rteAvailable = this.configurationData.HasRuntimeEnvironmentInterface;
            this.AddIncludes(rteAvailable);

            this.GeneratedCodeFile.FunctionDefinitions.Add(this.CreateNotifyJobFinishedCallback(rteAvailable));
            this.GeneratedCodeFile.FunctionDefinitions.Add(this.CreateInitBlockCallback(rteAvailable));
        }
        /// <summary>
        /// Emits Std_ReturnType NvM_NotifyInitBlockCallback(NvM_BlockIdType BlockId).
        /// </summary>
        private CCodeFunctionDefinitionStatement CreateInitBlockCallback(bool rteAvailable)
        {
            var function = new CCodeFunctionDeclarationStatement("NvM_NotifyInitBlockCallback");
            function.ReturnType = CodeItems.StandardReturnType;
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CodeItems.NvmBlockIdType, "BlockId"));

            var definition = new CCodeFunctionDefinitionStatement(function);
            definition.Comment = "Implementation of RTE callbacks for init block notifications per NVRAM block.";

            if (rteAvailable)
            {
                // result starts as E_NOT_OK, but every case and the default assign it before the
                // final return.
                var result = new CCodeVariableDefinitionStatement(CodeItems.StandardReturnType, "result", CodeItems.ReturnValueNotOk);
                definition.Definitions.Add(result);

                CCodeSwitchStatement switchStatement = new CCodeSwitchStatement();
                // The switch operand is the BlockId parameter, fetched by name from the definition
                // so it refers to the declared parameter.
                switchStatement.Expression = definition.Parameters["BlockId"];

                foreach (var b in this.configurationData.MemoryBlocks)
                {
                    var blockDefinition = b.BlockDescriptor;
                    // The identifier is cast to UInt32 and written in decimal as the case label.
                    // For example, identifier 5 becomes case 5.
                    var blockId = (UInt32)blockDefinition.NvmNvramBlockIdentifier;
                    // Blocks whose callback name is null, empty or whitespace get no case. Their
                    // BlockId falls to the default branch and yields E_OK.
                    if (!string.IsNullOrWhiteSpace(blockDefinition.NvmInitBlockCallback))
                    {
                        var switchCase = new CCodeSwitchCase(switchStatement, Convert.ToString(blockId));
                        // The init callback is called with no arguments, and its return value
                        // becomes the function result.
                        switchCase.Statements.Add(
                            new CCodeAssignStatement(
                                new CCodeVariableReferenceExpression(result),
                                CCodeAssignOperatorType.None,
                                new CCodeFunctionInvokeExpression(blockDefinition.NvmInitBlockCallback)));
                        switchCase.Statements.Add(new CCodeBreakStatement());
                    }
                }

                // The default covers every block without an init callback, as well as any other
                // BlockId value.
                switchStatement.DefaultStatements.Add(new CCodeCommentStatement("No callback to RTE required."));
                switchStatement.DefaultStatements.Add(
                    new CCodeAssignStatement(
                        new CCodeVariableReferenceExpression(result),
                        CCodeAssignOperatorType.None,
                        CodeItems.ReturnValueOk));
                switchStatement.DefaultStatements.Add(new CCodeBreakStatement());
                definition.Statements.Add(switchStatement);
                definition.Statements.Add(new CCodeFunctionReturnStatement(new CCodeVariableReferenceExpression(result)));
            }
            else
            {
                // Without an RTE interface the body is a single return of E_OK, with no local
                // variable and no switch.
                definition.Statements.Add(new CCodeFunctionReturnStatement(CodeItems.ReturnValueOk));
            }

            return definition;
        }

        /// <summary>
        /// Emits NvM_NotifyJobFinishedCallback(BlockId, uint8 ServiceId, NvM_RequestResultType
        /// JobResult). It uses the same switch pattern as the init-block function but forwards two
        /// parameters to each callback.
        /// </summary>
        private CCodeFunctionDefinitionStatement CreateNotifyJobFinishedCallback(bool rteAvailable)
        {
            var function = new CCodeFunctionDeclarationStatement("NvM_NotifyJobFinishedCallback");
            function.ReturnType = CodeItems.StandardReturnType;
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CodeItems.NvmBlockIdType, "BlockId"));
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, CodeItems.ServiceIdParameterName));
            function.Parameters.Add(new CCodeVariableDeclarationStatement(CodeItems.RequestResultType, CodeItems.JobResultParameterName));

            var definition = new CCodeFunctionDefinitionStatement(function);
            definition.Comment = "Implementation of RTE callbacks for job finished notifications per NVRAM block.";

            if (rteAvailable)
            {
                var result = new CCodeVariableDefinitionStatement(CodeItems.StandardReturnType, "result", CodeItems.ReturnValueNotOk);
                definition.Definitions.Add(result);

                CCodeSwitchStatement switchStatement = new CCodeSwitchStatement();
                switchStatement.Expression = definition.Parameters["BlockId"];

                foreach (var b in this.configurationData.MemoryBlocks)
                {
                    var blockDefinition = b.BlockDescriptor;
                    var blockId = (UInt32)blockDefinition.NvmNvramBlockIdentifier;
                    if (!string.IsNullOrWhiteSpace(blockDefinition.NvmJobFinishedCallback))
                    {
                        // blockId.ToString() already yields the decimal text, and Convert.ToString
                        // returns that string unchanged. Identifier 5 therefore gives the label 5,
                        // as in the init-block function.
                        var switchCase = new CCodeSwitchCase(switchStatement, System.Convert.ToString(blockId.ToString()));
                        // ServiceId and JobResult are passed through unchanged, in that order, as
                        // the callback's arguments.
                        switchCase.Statements.Add(
                            new CCodeAssignStatement(
                                new CCodeVariableReferenceExpression(result),
                                CCodeAssignOperatorType.None,
                                new CCodeFunctionInvokeExpression(blockDefinition.NvmJobFinishedCallback, definition.Parameters[CodeItems.ServiceIdParameterName], definition.Parameters[CodeItems.JobResultParameterName])));
                        switchCase.Statements.Add(new CCodeBreakStatement());
                    }
                }

                switchStatement.DefaultStatements.Add(new CCodeCommentStatement("No callback to RTE required."));
                switchStatement.DefaultStatements.Add(
                    new CCodeAssignStatement(
                        new CCodeVariableReferenceExpression(result),
                        CCodeAssignOperatorType.None,
                        CodeItems.ReturnValueOk));
                switchStatement.DefaultStatements.Add(new CCodeBreakStatement());
                definition.Statements.Add(switchStatement);
                definition.Statements.Add(new CCodeFunctionReturnStatement(new CCodeVariableReferenceExpression(result)));
            }
            else
            {
                definition.Statements.Add(new CCodeFunctionReturnStatement(CodeItems.ReturnValueOk));
            }

            return definition;
        }

        /// <summary>
        /// The RTE-generated header is added first and only when an RTE interface exists, matching
        /// the branch where the bodies call block callbacks. NvM_Cbk.h is always included.
        /// </summary>
        private void AddIncludes(bool rteAvailable)
        {
            if (rteAvailable)
            {
                this.GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement(GeneratedRteInteractionHeaderFileName));
            }

            this.GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement(CallbackDefinitionsHeaderFile));
        }
    }
}
