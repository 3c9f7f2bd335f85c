using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The build of the targets was stopped on request.
    /// </summary>
    public class BuildStopped : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        public BuildStopped()
            : base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 3;
            DialogFormat = DialogFormat.ModuleText;
        }
    }
}
