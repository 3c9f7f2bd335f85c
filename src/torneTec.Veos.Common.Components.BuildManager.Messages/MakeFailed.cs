using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// Make failed for a target; its output is in the build log and in the build directory.
    /// </summary>
    public class MakeFailed : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="target">The target: its name and VPU identifier.</param>
        public MakeFailed(IOffSimParameterListItem target)
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 7;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(target);
        }
    }
}
