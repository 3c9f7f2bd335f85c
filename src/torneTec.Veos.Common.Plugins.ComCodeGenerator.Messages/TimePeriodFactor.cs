/*
 * Defines a ComCodeGenerator message with code 19 under module 99 and submodule 1320, carrying a
 * PDU name; it is the only one of these messages raised at Severity.Info rather than Warning.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class TimePeriodFactor : RawBuilderMessage
    {
        #region --constructor--
        
        public TimePeriodFactor(string pduName)
            : base(Severity.Info)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 19;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(pduName);
            
        }
        #endregion
    }
}
