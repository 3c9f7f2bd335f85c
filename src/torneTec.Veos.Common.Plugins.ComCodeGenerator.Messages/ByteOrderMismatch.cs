/*
 * Defines a parameterless warning message of module ComCodeGenerator with main module 99,
 * submodule 1320 and message code 11, displayed with DialogFormat WithButtonAlwaysShow.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class ByteOrderMismatch : RawBuilderMessage
    {
        public ByteOrderMismatch()
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 11;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            
        }
    }
}
