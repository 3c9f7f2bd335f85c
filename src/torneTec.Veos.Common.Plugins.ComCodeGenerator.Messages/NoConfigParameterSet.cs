/*
 * Defines a parameterless ComCodeGenerator warning, code 8 under module 99 and submodule 1320;
 * unlike most of these messages it uses DialogFormat WithButton instead of WithButtonAlwaysShow.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class NoConfigParameterSet : RawBuilderMessage
    {
        #region --constructor--
        
        public NoConfigParameterSet()
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 8;
            this.DialogFormat = DialogFormat.WithButton;
            
        }
        #endregion
    }
}
