using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The make tool of the Target Simulation Module does not exist.
    /// </summary>
    public class MakeToolNotFound : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="makeTool">The path of the make tool.</param>
        public MakeToolNotFound(IOffSimParameterListItem makeTool)
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 9;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(makeTool);
        }
    }
}
