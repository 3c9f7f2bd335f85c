using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Messages
{
    /// <summary>
    /// A code generator failed to enter its module configuration into the VPU topology. Parameters: the code generator, the module.
    /// </summary>
    public class TopologyUpdateFailedMessage : RawBuilderMessage
    {
        #region Constructors

        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="codeGeneratorName">The name of the code generator.</param>
        /// <param name="moduleName">The name of the module configuration.</param>
        public TopologyUpdateFailedMessage(string codeGeneratorName, string moduleName)
            : base(Severity.Error)
        {
            this.DialogFormat = DialogFormat.Message;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1300;
            this.ModuleName = "CodeGenerationController";
            this.MessageCode = 6;
            this.AddParameter(codeGeneratorName);
            this.AddParameter(moduleName);
        }

        #endregion
    }
}
