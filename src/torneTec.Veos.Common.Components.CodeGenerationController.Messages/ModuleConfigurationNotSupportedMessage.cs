using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Messages
{
    /// <summary>
    /// No code generator supports a module configuration; no code is generated for it. Parameters: the module, its definition reference.
    /// </summary>
    public class ModuleConfigurationNotSupportedMessage : RawBuilderMessage
    {
        #region Constructors

        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="moduleName">The name of the module configuration.</param>
        /// <param name="definitionReference">The definition reference of the module configuration.</param>
        public ModuleConfigurationNotSupportedMessage(string moduleName, string definitionReference)
            : base(Severity.Warning)
        {
            this.DialogFormat = DialogFormat.Message;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1300;
            this.ModuleName = "CodeGenerationController";
            this.MessageCode = 1;
            this.AddParameter(moduleName);
            this.AddParameter(definitionReference);
        }

        #endregion
    }
}
