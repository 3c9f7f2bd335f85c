/*
 * Defines the Windows SDK lookup messages under BuildManager 99/1100. Code 40 is an Error naming
 * an installation directory that was not found, and code 41 is a parameterless Warning that no SDK
 * was found.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class WindowsSdkDirectoryNotFoundMessage: RawBuilderMessage
    {
        public WindowsSdkDirectoryNotFoundMessage(string installationDirectory): 
            base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 40;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // The directory is added as plain text, without EncodeFileInformation.
            AddParameter(installationDirectory);
        }
    }

    public class WindowsSdkNotFoundMessage: RawBuilderMessage
    {
        public WindowsSdkNotFoundMessage():
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 41;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
        }
    }
}
