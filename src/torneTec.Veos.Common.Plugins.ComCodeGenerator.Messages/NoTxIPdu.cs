/*
 * Defines a ComCodeGenerator warning, code 15 under module 99 and submodule 1320, displayed with
 * WithButtonAlwaysShow and carrying the given PDU name as its one parameter.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class NoTxIPdu: RawBuilderMessage
    {
        #region --constructor--
        
        public NoTxIPdu(string pduName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 15;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(pduName);
            
        }
        #endregion
    }
}
