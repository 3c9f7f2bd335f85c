/*
 * Defines the three code-coverage messages, codes 27 to 29, with the shared BuildManager identity
 * 99/1100. The enabled notice is Information, the two lookup failures are Errors, and each carries
 * one parameter.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class CodeCoverageEnabledMessage: RawBuilderMessage
    {
        public CodeCoverageEnabledMessage(string codeCoverageRootPath) :
            base(Severity.Information)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 27;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // Paths go through MessageParameter.EncodeFileInformation instead of being added as
            // plain text, as is also done for the tool location below.
            AddParameter(MessageParameter.EncodeFileInformation(codeCoverageRootPath));
        }
    }
    
    public class CodeCoverageToolNotFoundMessage: RawBuilderMessage
    {
        public CodeCoverageToolNotFoundMessage(string codeCoverageToolInstallationEnvVar) :
            base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 28;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // The environment-variable name is added as a plain string, without
            // EncodeFileInformation, unlike the two path parameters in this file.
            AddParameter(codeCoverageToolInstallationEnvVar);
        }
    }
    
    public class CodeCoverageToolInstallationDirectoryNotFoundMessage: RawBuilderMessage
    {
        public CodeCoverageToolInstallationDirectoryNotFoundMessage(string codeCoverageToolLocation) :
            base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 29;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(MessageParameter.EncodeFileInformation(codeCoverageToolLocation));
        }
    }
}
