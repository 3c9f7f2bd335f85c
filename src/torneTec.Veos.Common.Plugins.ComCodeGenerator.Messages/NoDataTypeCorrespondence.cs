/*
 * Defines a ComCodeGenerator warning, code 10 under module 99 and submodule 1320. Its only
 * parameter is the element name passed to its constructor, and it is displayed with
 * WithButtonAlwaysShow.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class NoDataTypeCorrespondence : RawBuilderMessage
    {
        #region --constructor--
        
        public NoDataTypeCorrespondence(string elementName)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 10;
            this.DialogFormat = DialogFormat.WithButtonAlwaysShow;
            this.AddParameter(elementName);
            
        }
        #endregion
    }
}
