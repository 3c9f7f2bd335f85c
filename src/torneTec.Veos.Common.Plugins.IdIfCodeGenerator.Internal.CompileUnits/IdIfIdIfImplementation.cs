/*
 * Builds the generated "IdIf" C module from the configuration view it is given, filling it in just
 * before the file is saved. OnFileSaving adds the failure-injection variables and their lookup
 * when enabled, then the PDU and controller define blocks in the header, then the includes and the
 * receive-indication, transmit-confirmation, transmit and transfer-stub functions.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Utilities;


namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.CompileUnits
{
    #region using directives
    using torneTec.Common.CCodeDom.CCodeMembers;
    #endregion

    internal class IdIfImplemenation : GeneratedCodeModule
    {
        private readonly IIdIfConfiguration moduleView;

        public IdIfImplemenation(ICodeGenerator generator, IIdIfConfiguration moduleView)
            : base("IdIf", generator)
        {
            this.moduleView = moduleView;
        }

        protected override void OnFileSaving()
        {
            // With IdIfConfiguration this property always returns true, so the failure-injection
            // step always runs, ahead of every other generator call.
            if (moduleView.FailureInjectionEnabled)
            {
                DeclarationUtil.CreateFailureInjection(GeneratedCodeFile, moduleView);
                FunctionUtil.CreateFailureInjectionLookup(GeneratedCodeFile, moduleView);
            }

            DeclarationUtil.CreatePduDefinition(GeneratedCodeFile.HeaderFile, moduleView);
            DeclarationUtil.CreateControllerDefinition(GeneratedCodeFile.HeaderFile, moduleView);
            FunctionUtil.CreateIncludes(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateRxIndication(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateTxConfirmation(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateTransmit(GeneratedCodeFile, moduleView);
            FunctionUtil.CreateTransferStubs(GeneratedCodeFile, moduleView);
        }
    }
}
