/*
 * Generates one C code module named "Com" from a COM configuration view. The constructor only
 * stores the view and empties the source file's include list. All content is added in
 * OnFileSaving, which passes the same generated file and view to the DeclarationUtil, VariableUtil
 * and FunctionUtil helpers in a fixed sequence: includes and declarations first, then the
 * source-file variables, then the transmit and receive API functions. Those helpers therefore see
 * the configuration as it stands when the file is saved.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.CompileUnits
{
    internal class ComImplementation : GeneratedCodeModule
    {
        /// <summary>
        /// Configuration view shared by every helper call in OnFileSaving; it is stored, never
        /// copied or changed here.
        /// </summary>
        private readonly IComConfiguration moduleView;

        public ComImplementation(ICodeGenerator generator, IComConfiguration config) : base("Com", generator)
        {
            moduleView = config;
            // Empties the source include list at construction, so the includes that OnFileSaving
            // adds later are the only ones present at that point.
            GeneratedCodeFile.SourceFile.Includes.Clear();
        }

        /// <summary>
        /// Content is generated here rather than in the constructor, so a configuration that is
        /// still incomplete at construction is read only at save time.
        /// </summary>
        protected override void OnFileSaving()
        {
            // The source file gets its includes through the helper, while the header gets its
            // single Com_Types.h include directly on the next line.
            DeclarationUtil.AddInclude(GeneratedCodeFile.SourceFile, "Com.h", "Com_Cbk.h", "Com_Dsfral.h", "PduR_Com.h", "Com_Util.h");
            GeneratedCodeFile.HeaderFile.Includes.Add(new torneTec.Common.CCodeDom.CCodeMembers.CCodeIncludeStatement("Com_Types.h"));
            DeclarationUtil.CreateSettings(GeneratedCodeFile, moduleView);
            DeclarationUtil.CreateSignalDefinition(GeneratedCodeFile.HeaderFile, moduleView);
            DeclarationUtil.CreateExternalDeclaration(GeneratedCodeFile.HeaderFile, moduleView);

            // These helpers receive only the source file, so the buffers and timers are emitted
            // there, not in the header.
            VariableUtil.CreateSignalBuffers(GeneratedCodeFile.SourceFile, moduleView);
            VariableUtil.CreateMinimumDelayTimer(GeneratedCodeFile.SourceFile, moduleView);
            VariableUtil.CreateCyclicTimer(GeneratedCodeFile.SourceFile, moduleView);
            VariableUtil.CreateConfirmationFlag(GeneratedCodeFile.SourceFile, moduleView);
            VariableUtil.CreateDeadlineTimer(GeneratedCodeFile.SourceFile, moduleView);

            // Function helpers receive the whole generated file, giving them access to both the
            // header and the source.
            FunctionUtil.CreateTmsCheck(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateInit(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateDeInit(GeneratedCodeFile, moduleView);

            FunctionUtil.CreateTriggerIpduSend(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateTriggerTransmit(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateGetStatus(GeneratedCodeFile, moduleView);

            FunctionUtil.CreateSendSignal(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateSendSignalGroup(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateUpdateShadowSignal(GeneratedCodeFile, moduleView);

            FunctionUtil.CreateInvalidateSignal(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateInvalidateShadowSignal(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateInvalidateSignalGroup(GeneratedCodeFile, moduleView);

            FunctionUtil.CreateMainFunctionTx(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateTxConfirmation(GeneratedCodeFile, moduleView);

            FunctionUtil.CreateReceiveSignal(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateReceiveSignalGroup(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateReceiveShadowSignal(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateMainFunctionRx(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateRxIndication(GeneratedCodeFile, moduleView);
        }
    }
}
