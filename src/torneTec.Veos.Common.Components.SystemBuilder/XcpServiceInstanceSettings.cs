namespace torneTec.Veos.Common.Components.SystemBuilder
{
    /// <summary>
    /// The settings of an XCP-on-TCP/IP service of a VPU.
    /// </summary>
    public class XcpServiceInstanceSettings
    {
        /// <summary>Gets or sets whether the service is built into the VPU.</summary>
        public bool Enabled { get; set; }

        /// <summary>Gets or sets the TCP port of the service.</summary>
        public ushort TcpPort { get; set; }

        /// <summary>Gets or sets the size of the service's DAQ buffer in bytes.</summary>
        public ushort BufferSize { get; set; }
    }
}
