/*
 * Defines a parameterless ComCodeGenerator warning with message code 22 under module 99 and
 * submodule 1320, displayed with WithButtonAlwaysShow and identical for every instance.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class UnknownError : RawBuilderMessage
    {
        #region --constructor--
        
        public UnknownError()
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 22;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            
        }
        #endregion
    }
}
