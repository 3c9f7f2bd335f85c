/*
 * Defines one Warning message, code 42 under BuildManager 99/1100, for a code file whose format is
 * not recognised.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class UnknownCodeFileFormatFoundMessage: RawBuilderMessage
    {
        public UnknownCodeFileFormatFoundMessage(string fileNameAndPath):
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 42;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // The full file path is the single parameter, encoded through EncodeFileInformation.
            AddParameter(MessageParameter.EncodeFileInformation(fileNameAndPath));
        }
    }
}
