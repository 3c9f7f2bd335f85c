using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The build of the targets started. Opens the message context of the build.
    /// </summary>
    public class BuildStarted : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        public BuildStarted()
            : base(Severity.Information)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 1;
            DialogFormat = DialogFormat.ModuleText;
        }
    }
}
