/*
 * Defines a ComCodeGenerator warning with code 14 under module 99 and submodule 1320; the
 * constructor argument named signalName becomes its single message parameter.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class NoTimeOut : RawBuilderMessage
    {
        #region --constructor--
        
        public NoTimeOut(string signalName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 14;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(signalName);
            
        }
        #endregion
    }
}
