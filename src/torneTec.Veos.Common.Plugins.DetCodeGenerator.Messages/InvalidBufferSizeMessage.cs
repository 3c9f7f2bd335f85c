/*
 * Error message that the generator's validation submits when the configured buffer size exceeds
 * 0xFFFF. Its constructor fixes the severity, an OK-only dialog, the module identity numbers and
 * name, and message code 1.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;



namespace torneTec.Veos.Common.Plugins.DetCodeGenerator.Messages
{
    public class InvalidBufferSizeMessage : RawBuilderMessage
    {
        public InvalidBufferSizeMessage() : base(Severity.Error)
        {
            base.DialogFormat = DialogFormat.OKButtonOnly;
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1350;
            base.ModuleName = @"DetCodeGenerator";
            base.MessageCode = 1;
        }
    }
}
