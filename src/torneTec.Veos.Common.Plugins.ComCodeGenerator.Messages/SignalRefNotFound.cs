/*
 * Defines a ComCodeGenerator warning, code 17 under module 99 and submodule 1320, that records the
 * signal name given to its constructor as its single parameter, displayed with
 * WithButtonAlwaysShow.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class SignalRefNotFound: RawBuilderMessage
    {
        #region --constructor--
        
        public SignalRefNotFound(string signalName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 17;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(signalName);
            
        }
        #endregion
    }
}
