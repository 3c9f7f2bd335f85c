using System;
using torneTec.Veos.Common.Plugins.XcpCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    /// <summary>
    /// The view of an XCP-on-TCP/IP service instance of the DsXCP module (a DsXcpServiceInstance container): its DAQ
    /// configuration, packet sizes and transport layer address, as the XCP configuration macros and the ASAP2 keywords
    /// name them.
    /// </summary>
    public class XcpServiceInstance : IXcpServiceInstance
    {
        #region Fields

        private readonly IDsXcpServiceInstance instance;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the view of a service instance.
        /// </summary>
        /// <param name="instance">The service instance container of the DsXCP module.</param>
        public XcpServiceInstance(IDsXcpServiceInstance instance)
        {
            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }

            this.instance = instance;
        }

        #endregion

        #region Properties

        /// <summary>Gets whether the tool configures the DAQ lists at run time.</summary>
        public bool XCP_DAQ_CONFIG_TYPE_DYNAMIC
        {
            get { return this.instance.DsXCPServiceInstanceDynamicDaqConfiguration; }
        }

        /// <summary>Gets the ASAP2 keyword of the DAQ configuration type: DYNAMIC or STATIC.</summary>
        public string ASAP2_DAQ_CONFIG_TYPE
        {
            get { return this.XCP_DAQ_CONFIG_TYPE_DYNAMIC ? "DYNAMIC" : "STATIC"; }
        }

        /// <summary>Gets the size of the buffer for the dynamic DAQ lists in bytes.</summary>
        public ushort XCP_DAQ_BUFFER_SIZE
        {
            get { return checked((ushort)this.instance.DsXCPServiceInstanceDaqBufferSize); }
        }

        /// <summary>Gets the maximum size of a command transfer object (CTO) in bytes.</summary>
        public uint XCP_ETH_MAX_CTO
        {
            get { return checked((uint)this.instance.DsXCPServiceInstanceMaxCto); }
        }

        /// <summary>Gets the maximum size of a data transfer object (DTO) in bytes.</summary>
        public uint XCP_ETH_MAX_DTO
        {
            get { return checked((uint)this.instance.DsXCPServiceInstanceMaxDto); }
        }

        /// <summary>Gets the number of DAQ DTOs the Ethernet FIFO holds.</summary>
        public uint XCP_ETH_FIFO_SIZE_DAQ_DTO
        {
            get { return checked((uint)this.instance.DsXCPServiceInstanceFifoSizeDaqDto); }
        }

        /// <summary>Gets or sets the TCP port of the service instance.</summary>
        public ushort TcpPort
        {
            get { return checked((ushort)this.instance.DsXCPTransportLayerPort); }
            set { this.instance.DsXCPTransportLayerPort = value; }
        }

        /// <summary>Gets or sets the IP address of the service instance; null or empty if none is configured.</summary>
        public string IpAddress
        {
            get { return this.instance.DsXCPTransportLayerAddress; }
            set { this.instance.DsXCPTransportLayerAddress = value; }
        }

        #endregion
    }
}
