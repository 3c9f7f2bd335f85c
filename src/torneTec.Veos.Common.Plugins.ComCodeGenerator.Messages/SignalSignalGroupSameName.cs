/*
 * Defines a ComCodeGenerator warning, code 18 under module 99 and submodule 1320, that carries the
 * signal name given to its constructor as its single parameter, displayed with
 * WithButtonAlwaysShow.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class SignalSignalGroupSameName : RawBuilderMessage
    {
        #region --constructor--
        
        public SignalSignalGroupSameName(string signalName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 18;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(signalName);
            
        }
        #endregion
    }
}
