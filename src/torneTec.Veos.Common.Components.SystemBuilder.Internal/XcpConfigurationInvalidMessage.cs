using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Reports an invalid configuration of a VPU's XCP service (DsXCP module with the service instances of the build
    /// settings): more than two service instances, equal TCP ports, packets too small, no DAQ buffer, equal event
    /// channel numbers or time stamps of eight bytes.
    /// </summary>
    internal class XcpConfigurationInvalidMessage : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="vpuName">The name of the VPU.</param>
        public XcpConfigurationInvalidMessage(string vpuName)
            : base(Severity.Error)
        {
            this.ModuleName = "SystemBuilder";
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1000;
            this.MessageCode = 5;
            this.DialogFormat = DialogFormat.ModuleText;
            this.AddParameter(vpuName);
        }
    }
}
