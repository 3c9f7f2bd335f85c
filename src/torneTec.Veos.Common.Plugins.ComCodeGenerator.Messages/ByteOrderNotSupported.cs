/*
 * Defines a parameterless warning message for ComCodeGenerator, identified by main module 99,
 * submodule 1320 and message code 1; every instance carries the same fixed values set in its
 * constructor.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class ByteOrderNotSupported: RawBuilderMessage
    {
        #region --constructor--

        public ByteOrderNotSupported()
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 1;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            
        }
        #endregion
    }
}
