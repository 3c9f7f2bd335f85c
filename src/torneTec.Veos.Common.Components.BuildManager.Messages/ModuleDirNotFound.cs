using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The module directory of a target does not exist.
    /// </summary>
    public class ModuleDirNotFound : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="moduleDirectory">The module directory.</param>
        public ModuleDirNotFound(string moduleDirectory)
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 6;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(MessageParameter.EncodeFileInformation(moduleDirectory));
        }
    }
}
