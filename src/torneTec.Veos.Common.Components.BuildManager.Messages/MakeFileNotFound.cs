using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The makefile of the Target Simulation Module configuration does not exist.
    /// </summary>
    public class MakeFileNotFound : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="makeFilePath">The path of the makefile.</param>
        public MakeFileNotFound(string makeFilePath)
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 8;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(MessageParameter.EncodeFileInformation(makeFilePath));
        }
    }
}
