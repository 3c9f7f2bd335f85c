using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The build of the targets completed successfully.
    /// </summary>
    public class BuildCompleted : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        public BuildCompleted()
            : base(Severity.Information)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 2;
            DialogFormat = DialogFormat.ModuleText;
        }
    }
}
