using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Reports an SMI file that cannot be read: it does not exist, is not well-formed or is not an SMI file.
    /// </summary>
    internal class SmiFileCannotBeReadMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="smiFile">The SMI file.</param>
        /// <param name="reason">Why the file cannot be read, and where.</param>
        public SmiFileCannotBeReadMessage(string smiFile, string reason)
            : base(Severity.Error)
        {
            this.ModuleName = "SystemBuilder";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1000;
            this.MessageCode = 1;
            this.DialogFormat = DialogFormat.ModuleText;
            this.AddParameter(smiFile.EncodeFileInformation());
            this.AddParameter(reason);
        }
    }
}
