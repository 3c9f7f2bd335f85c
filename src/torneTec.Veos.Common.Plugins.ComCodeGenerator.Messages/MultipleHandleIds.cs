/*
 * Defines a ComCodeGenerator warning, code 3 under module 99 and submodule 1320, whose only
 * parameter is the PDU name passed in by the caller.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class MultipleHandleIds : RawBuilderMessage
    {
        #region --constructor--

        public MultipleHandleIds(string pduName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 3;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(pduName);
            
        }
        #endregion
    }
}
