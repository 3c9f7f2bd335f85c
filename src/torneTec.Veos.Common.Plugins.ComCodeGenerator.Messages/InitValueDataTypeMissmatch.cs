/*
 * Defines a ComCodeGenerator warning with code 7 under module 99 and submodule 1320; it is
 * displayed WithDetails and carries two texts supplied by the caller.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages
{
    public class InitValueDataTypeMissmatch: RawBuilderMessage
    {
        #region --constructor--

        public InitValueDataTypeMissmatch(string fieldName, string name)
            : base(Severity.Warning)
        {
            this.ModuleName = "ComCodeGenerator";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1320;
            this.MessageCode = 7;
            this.DialogFormat = DialogFormat.WithDetails;
            // fieldName is added before name, so the two parameters keep that order.
            this.AddParameter(fieldName);
            this.AddParameter(name);
            
        }
        #endregion
    }
}
