using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Reports a variable description of a built VPU that cannot be written: its A2L or TRC file cannot be read or
    /// completed, the symbol table cannot be read, or the TRZ file cannot be generated.
    /// </summary>
    internal class VariableDescriptionCannotBeWrittenMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="variableDescriptionFile">The VPU's variable description file.</param>
        /// <param name="reason">Why it cannot be written.</param>
        public VariableDescriptionCannotBeWrittenMessage(string variableDescriptionFile, string reason)
            : base(Severity.Error)
        {
            this.ModuleName = "SystemBuilder";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1000;
            this.MessageCode = 2;
            this.DialogFormat = DialogFormat.ModuleText;
            this.AddParameter(variableDescriptionFile.EncodeFileInformation());
            this.AddParameter(reason);
        }
    }
}
