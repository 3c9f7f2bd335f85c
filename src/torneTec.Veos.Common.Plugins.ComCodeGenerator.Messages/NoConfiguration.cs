/*
 * Defines a parameterless ComCodeGenerator warning with message code 9 under module 99 and
 * submodule 1320, displayed with WithButtonAlwaysShow; the constructor configures every instance
 * identically.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class NoConfiguration : RawBuilderMessage
    {
        #region --constructor--
        
        public NoConfiguration()
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 9;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            
        }
        #endregion
    }
}
