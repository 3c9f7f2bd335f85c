using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// A target (VPU) is being compiled.
    /// </summary>
    public class CompilingMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="target">The target: its name and VPU identifier.</param>
        public CompilingMessage(IOffSimParameterListItem target)
            : base(Severity.Information)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 5;
            DialogFormat = DialogFormat.ModuleText;
            AddParameter(target);
        }
    }
}
