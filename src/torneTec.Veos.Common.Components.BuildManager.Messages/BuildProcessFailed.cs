using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The build of the targets failed.
    /// </summary>
    public class BuildProcessFailed : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        public BuildProcessFailed()
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 4;
            DialogFormat = DialogFormat.ModuleText;
        }
    }
}
