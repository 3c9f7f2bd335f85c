/*
 * Builder message that NvmConfigurationData submits when block identifiers are not unique. It
 * carries no parameters, only fixed codes, the Writing severity and no dialog.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator;

namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages
{
    /// <summary>Message about non-unique identifiers.</summary>
    public class NonUniqueIdentifiersFoundMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        public NonUniqueIdentifiersFoundMessage() :
            base(Severity.Writing)
        {
            this.MessageCode = 11;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
        }
    }
}
