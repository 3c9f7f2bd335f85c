using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Reports a V-ECU container that cannot be read: it is not a zip archive, has no catalog, its catalog cannot be
    /// read, or a file its catalog lists is missing.
    /// </summary>
    internal class ContainerCannotBeReadMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="containerFile">The container (.ctlgz).</param>
        /// <param name="reason">Why it cannot be read.</param>
        public ContainerCannotBeReadMessage(string containerFile, string reason)
            : base(Severity.Error)
        {
            this.ModuleName = "SystemBuilder";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1000;
            this.MessageCode = 3;
            this.DialogFormat = DialogFormat.ModuleText;
            this.AddParameter(containerFile.EncodeFileInformation());
            this.AddParameter(reason);
        }
    }
}
