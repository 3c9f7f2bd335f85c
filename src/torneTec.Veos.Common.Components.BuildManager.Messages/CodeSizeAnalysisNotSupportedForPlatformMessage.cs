using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// Code size analysis was asked for a platform that does not support it (HostPC).
    /// </summary>
    public class CodeSizeAnalysisNotSupportedForPlatformMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        public CodeSizeAnalysisNotSupportedForPlatformMessage()
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 12;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
        }
    }
}
