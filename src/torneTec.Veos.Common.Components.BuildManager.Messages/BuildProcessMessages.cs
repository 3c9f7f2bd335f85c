/*
 * Defines three build-process messages, each a RawBuilderMessage subclass whose constructor alone
 * sets its identity: module "BuildManager", main number 99, sub number 1100, a distinct code (33,
 * 34, 35), a severity and a dialog format. It then appends its arguments as parameters in argument
 * order.
 */
using System;
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class LogFileSaveFailedMessage: RawBuilderMessage
    {
        public LogFileSaveFailedMessage():
            base(Severity.None)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 33;
            // Unlike the other two messages here, this one uses ModuleText rather than
            // ModuleTextAndStackTrace, and it has Severity.None.
            DialogFormat = DialogFormat.ModuleText;
        }
    }
    
    public class NoCompilerRootFoundMessage: RawBuilderMessage
    {
        public NoCompilerRootFoundMessage(string compilerName, Version compilerVersion): 
            base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 34;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(compilerName);
            // A null version becomes an empty string, so the message still carries two parameters.
            AddParameter(compilerVersion != null ? compilerVersion.ToString() : String.Empty);
        }
    }
    
    public class DoubleDefinedCodeFileItemMessage: RawBuilderMessage
    {
        public DoubleDefinedCodeFileItemMessage(IOffSimParameterListItem codeFileName): 
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 35;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(codeFileName);
        }
    }
}
