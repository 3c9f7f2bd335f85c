using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Messages
{
    /// <summary>
    /// A code generator requires a module configuration that is missing. Parameters: the code generator, the definition reference of the missing module configuration.
    /// </summary>
    public class RequiredModuleConfigurationMissingMessage : RawBuilderMessage
    {
        #region Constructors

        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="codeGeneratorName">The name of the code generator.</param>
        /// <param name="definitionReference">The definition reference of the missing module configuration.</param>
        public RequiredModuleConfigurationMissingMessage(string codeGeneratorName, string definitionReference)
            : base(Severity.Error)
        {
            this.DialogFormat = DialogFormat.Message;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1300;
            this.ModuleName = "CodeGenerationController";
            this.MessageCode = 2;
            this.AddParameter(codeGeneratorName);
            this.AddParameter(definitionReference);
        }

        #endregion
    }
}
