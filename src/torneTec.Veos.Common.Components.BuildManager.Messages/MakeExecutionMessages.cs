/*
 * Defines four Warning messages, codes 36 to 39 under BuildManager 99/1100, for problems with code
 * files and build artifacts during make execution. Each passes an IOffSimParameterListItem
 * straight to AddParameter rather than converting it to a string first. Two of them also append a
 * file-type string.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class CodeFileNotFoundMessage: RawBuilderMessage
    {
        public CodeFileNotFoundMessage(IOffSimParameterListItem codeFileName): 
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 36;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // The list item is handed over as-is; no string conversion or EncodeFileInformation
            // happens here.
            AddParameter(codeFileName);
        }
    }
      
    public class CodeFileInvalidFormatMessage: RawBuilderMessage
    {
        public CodeFileInvalidFormatMessage(IOffSimParameterListItem codeFileName, string codeFileType): 
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 37;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(codeFileName);
            // Parameter order is fixed: the code file item comes first and the type second.
            AddParameter(codeFileType);
        }
    }
    
    public class CodeFileNoTsmFileMessage: RawBuilderMessage
    {
        /// <summary>
        /// This has the same parameter shape, severity and dialog format as
        /// CodeFileInvalidFormatMessage; only the message code 38 differs.
        /// </summary>
        public CodeFileNoTsmFileMessage(IOffSimParameterListItem codeFileName, string codeFileType): 
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 38;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(codeFileName);
            AddParameter(codeFileType);
        }
    }
    
    public class NoReadFilePermissionOnBuildArtifactMessage: RawBuilderMessage
    {
        public NoReadFilePermissionOnBuildArtifactMessage(IOffSimParameterListItem buildArtifact): 
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 39;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            // The unreadable artifact is the single parameter, added as a list item like the code
            // files above.
            AddParameter(buildArtifact);
        }
        
    }
}
