/*
 * Defines two makefile-creation Errors under BuildManager 99/1100. Code 31 names a module whose
 * name is not a valid C identifier, and code 32 reports a failed makefile save.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class NameNoValidCIdentifierMessage: RawBuilderMessage
    {
        public NameNoValidCIdentifierMessage(string moduleName):
            base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 31;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // The module name is added as plain text, unencoded.
            AddParameter(moduleName);
        }
    }
    
    public class MakefileSaveErrorMessage: RawBuilderMessage
    {
        /// <summary>
        /// Takes no parameters, so the message does not say which makefile failed to save or why.
        /// </summary>
        public MakefileSaveErrorMessage(): 
            base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 32;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
        }
    }
}
