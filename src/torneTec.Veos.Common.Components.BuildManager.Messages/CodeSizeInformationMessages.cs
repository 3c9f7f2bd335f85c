/*
 * Defines the code-size-information messages, codes 24 to 26 under BuildManager 99/1100: a
 * missing-file Error and two Information notices, one of which names the generated file.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class CodeSizeInformationFileNotFoundMessage: RawBuilderMessage
    {
        /// <summary>
        /// Takes no arguments, so the message has no parameters and does not name the missing file.
        /// </summary>
        public CodeSizeInformationFileNotFoundMessage() :
            base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 24;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
        }
    }

    public class CodeSizeInformationGeneratedMessage: RawBuilderMessage
    {
        public CodeSizeInformationGeneratedMessage(string csiFileName) :
            base(Severity.Information)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 25;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // The generated file name is encoded with EncodeFileInformation, like the other path
            // parameters.
            AddParameter(MessageParameter.EncodeFileInformation(csiFileName));
        }
    }
    
    public class CodeSizeInformationBuildFinishedMessage: RawBuilderMessage
    {
        /// <summary>
        /// Like the not-found message, it carries no parameters.
        /// </summary>
        public CodeSizeInformationBuildFinishedMessage() :
            base(Severity.Information)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 26;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
        }
    }
    
}
