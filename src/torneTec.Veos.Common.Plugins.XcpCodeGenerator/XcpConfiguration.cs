using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Plugins.XcpCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    /// <summary>
    /// The view of the DsXCP module: the configuration of the VPU's XCP service as the XCP configuration macros
    /// (XCP_*) and the ASAP2 keywords (ASAP2_*) name it. The literals of the DsXCP enumerations are in the order of the
    /// XCP and ASAP2 ones. A setting of an optional container (checksum, time stamps) that is not configured cannot be
    /// read; the feature is off.
    /// </summary>
    public class XcpConfiguration : IXcpConfiguration
    {
        #region Fields

        /// <summary>The longest slave identification text the XCP service sends.</summary>
        private const int MaximumIdentificationTextLength = 255;

        private readonly IDsXCP module;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the view of a DsXCP module.
        /// </summary>
        /// <param name="module">The DsXCP module.</param>
        /// <param name="softwareInTheLoopMode">Whether the VPU runs on the simulating PC (HostPC board).</param>
        public XcpConfiguration(IDsXCP module, bool softwareInTheLoopMode)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            this.module = module;
            this.SoftwareInTheLoopMode = softwareInTheLoopMode;
        }

        #endregion

        #region Properties

        /// <summary>Gets the first service instance, or null if none is configured.</summary>
        public IXcpServiceInstance FirstService
        {
            get { return this.GetService(0); }
        }

        /// <summary>Gets the second service instance, or null if at most one is configured.</summary>
        public IXcpServiceInstance SecondService
        {
            get { return this.GetService(1); }
        }

        /// <summary>Gets the event channels.</summary>
        public IEnumerable<IXcpEventChannel> EventChannels
        {
            get { return this.module.DsXcpEventChannel.Select(channel => (IXcpEventChannel)new XcpEventChannel(channel)).ToList(); }
        }

        /// <summary>Gets whether the XCP service is left out of the build.</summary>
        public bool DSXCP_SERVICE_DISABLED
        {
            get { return this.Config.DsXCPDisableService; }
        }

        /// <summary>Gets the number of service instances.</summary>
        public uint XCP_NO_OF_SERVICE_INSTANCES
        {
            get { return (uint)this.module.DsXcpServiceInstance.Count; }
        }

        /// <summary>Gets the transport layer: Ethernet, the only one the service instances (TCP port, IP address) have.</summary>
        public string XCP_TRANSPORT_LAYER_TYPE
        {
            get { return "XCP_TRANSPORT_LAYER_ETH"; }
        }

        /// <summary>Gets whether the XCP slave writes debug output.</summary>
        public bool XCP_DEBUG
        {
            get { return this.Config.DsXCPDebug; }
        }

        /// <summary>Gets the byte order of the XCP packets.</summary>
        public XcpByteOrder XCP_BYTE_ORDER
        {
            get { return (XcpByteOrder)(int)this.Config.DsXCPByteOrder; }
        }

        /// <summary>Gets the ASAP2 keyword of the byte order of the XCP packets.</summary>
        public Asap2ByteOrder ASAP2_BYTE_ORDER
        {
            get { return (Asap2ByteOrder)(int)this.Config.DsXCPByteOrder; }
        }

        /// <summary>Gets whether the parameters of the commands are checked.</summary>
        public bool XCP_ERROR_CHECK
        {
            get { return this.Config.DsXCPErrorCheck; }
        }

        /// <summary>Gets whether memory accesses are checked.</summary>
        public bool XCP_MEMORY_PROTECTION
        {
            get { return this.Config.DsXCPEnableMemoryProtection; }
        }

        /// <summary>Gets whether the commands are processed in the background.</summary>
        public bool XCP_COMMAND_MODE_BACKGROUND
        {
            get { return this.Config.DsXCPCommandModeBackground; }
        }

        /// <summary>Gets whether the slave block mode (UPLOAD) is enabled.</summary>
        public bool XCP_SLAVE_BLOCK_MODE
        {
            get { return this.Config.DsXCPSlaveBlockMode; }
        }

        /// <summary>Gets whether the master block mode (DOWNLOAD_NEXT, PROGRAM_NEXT) is enabled.</summary>
        public bool XCP_MASTER_BLOCK_MODE
        {
            get { return this.Config.DsXCPMasterBlockMode; }
        }

        /// <summary>Gets the maximum number of command packets in a block sequence.</summary>
        public byte XCP_MAX_BS
        {
            get { return checked((byte)this.Config.DsXCPCommandInfoMaximumBlockSize); }
        }

        /// <summary>Gets the minimum separation time of the packets of a block transfer in 100 µs.</summary>
        public byte XCP_MIN_ST
        {
            get { return checked((byte)this.Config.DsXCPCommandInfoMinimumSequenceTime); }
        }

        /// <summary>Gets whether online calibration and page switching (CAL/PAG) are supported.</summary>
        public bool XCP_RESOURCE_SUPPORTED_CAL_PAG
        {
            get { return this.Config.DsXCPResource.DsXCPResourceSupportedCalPageSwitching; }
        }

        /// <summary>Gets whether data acquisition (DAQ) is supported.</summary>
        public bool XCP_RESOURCE_SUPPORTED_DAQ
        {
            get { return this.Config.DsXCPResource.DsXCPResourceSupportedDAQ; }
        }

        /// <summary>Gets whether data stimulation (STIM) is supported.</summary>
        public bool XCP_RESOURCE_SUPPORTED_STIM
        {
            get { return this.Config.DsXCPResource.DsXCPResourceSupportedStimulation; }
        }

        /// <summary>Gets whether memory programming (PGM) is supported.</summary>
        public bool XCP_RESOURCE_SUPPORTED_PGM
        {
            get { return this.Config.DsXCPResource.DsXCPResourceSupportedMemoryProgramming; }
        }

        /// <summary>Gets whether the resources are protected (GET_SEED, UNLOCK).</summary>
        public bool XCP_RESOURCE_PROTECTION
        {
            get { return this.Config.DsXCPResource.DsXCPResourceProtection; }
        }

        /// <summary>Gets whether checksums are calculated (BUILD_CHECKSUM): a checksum configuration is present.</summary>
        public bool XCP_CHECKSUM_CALCULATION
        {
            get { return this.Config.DsXCPChecksumConfig.Count > 0; }
        }

        /// <summary>Gets the checksum algorithm.</summary>
        /// <exception cref="InvalidOperationException">Checksums are not calculated.</exception>
        public XcpChecksumType XCP_CHECKSUM_TYPE
        {
            get { return (XcpChecksumType)(int)this.ChecksumConfig.DsXCPChecksumType; }
        }

        /// <summary>Gets the maximum block size of a checksum calculation.</summary>
        /// <exception cref="InvalidOperationException">Checksums are not calculated.</exception>
        public uint XCP_MAX_CHECKSUM_BLOCKSIZE
        {
            get { return checked((uint)this.ChecksumConfig.DsXCPChecksumBlockSize); }
        }

        /// <summary>Gets whether the standard info command GET_COMM_MODE_INFO is enabled.</summary>
        public bool XCP_INFO_COMMANDS_STD
        {
            get { return this.Config.DsXCPStandardInfoCommandsSupported; }
        }

        /// <summary>Gets whether the slave identification (GET_ID) is enabled: an identification is configured.</summary>
        public bool XCP_SLAVE_IDENTIFICATION
        {
            get { return this.Config.DsXCPSlaveIdentification.Count > 0; }
        }

        /// <summary>Gets whether the slave identifies itself by a text.</summary>
        public bool XCP_ID_TYPE_TEXT
        {
            get { return this.Identification != null && this.Identification.DsXCPSlaveIdentificationTypeTextSupported; }
        }

        /// <summary>Gets the identification text (at most 255 characters), or null if there is none.</summary>
        public string XCP_ID_TYPE_TEXT_DATA
        {
            get
            {
                string text = this.Identification == null ? null : this.Identification.DsXCPSlaveIdentificationTypeTextData;
                return text != null && text.Length > MaximumIdentificationTextLength ? text.Substring(0, MaximumIdentificationTextLength) : text;
            }
        }

        /// <summary>Gets whether the slave identifies itself by the name of its A2L file.</summary>
        public bool XCP_ID_TYPE_A2L_NAME
        {
            get { return this.Identification != null && this.Identification.DsXCPSlaveIdentificationA2lName; }
        }

        /// <summary>Gets whether the slave identifies itself by the path of its A2L file.</summary>
        public bool XCP_ID_TYPE_A2L_PATH
        {
            get { return this.Identification != null && this.Identification.DsXCPSlaveIdentificationA2lPath; }
        }

        /// <summary>Gets whether the slave identifies itself by the URL of its A2L file.</summary>
        public bool XCP_ID_TYPE_A2L_URL
        {
            get { return this.Identification != null && this.Identification.DsXCPSlaveIdentificationA2lUrl; }
        }

        /// <summary>Gets whether the slave uploads its A2L file as identification.</summary>
        public bool XCP_ID_TYPE_A2L_UPLOAD
        {
            get { return this.Identification != null && this.Identification.DsXCPSlaveIdentificationA2lUpload; }
        }

        /// <summary>Gets whether the transport layer commands are enabled.</summary>
        public bool XCP_TRANSPORT_LAYER_COMMANDS
        {
            get { return this.Config.DsXCPTransportLayerCommands; }
        }

        /// <summary>Gets whether calibration pages can be switched.</summary>
        public bool XCP_CAL_PAGE_SWITCHING
        {
            get { return this.Config.DsXCPCalibrationPage.DsXCPCalibrationPageSwitching; }
        }

        /// <summary>Gets whether calibration pages can be copied (COPY_CAL_PAGE).</summary>
        public bool XCP_CAL_PAGE_COPYING
        {
            get { return this.Config.DsXCPCalibrationPage.DsXCPCalibrationPageCopying; }
        }

        /// <summary>Gets whether calibration pages can be frozen (SET_REQUEST).</summary>
        public bool XCP_CAL_PAGE_FREEZING
        {
            get { return this.Config.DsXCPCalibrationPage.DsXCPCalibrationPageFreezing; }
        }

        /// <summary>Gets the number of segments for online calibration and page switching.</summary>
        public byte XCP_MAX_SEGMENT
        {
            get { return checked((byte)this.Config.DsXCPCalibrationPage.DsXCPCalibrationPageMaximumSegment); }
        }

        /// <summary>Gets whether bits can be modified (MODIFY_BITS).</summary>
        public bool XCP_BIT_MODIFICATION
        {
            get { return this.Config.DsXCPBitModification; }
        }

        /// <summary>Gets whether the info commands of calibration page switching are enabled.</summary>
        public bool XCP_INFO_COMMANDS_CAL_PAG
        {
            get { return this.Config.DsXCPCalibrationPage.DsXCPCalibrationPageCommands; }
        }

        /// <summary>Gets the granularity of the ODT entries of DAQ lists.</summary>
        public XcpSize XCP_GRANULARITY_ODT_ENTRY_SIZE_DAQ
        {
            get { return (XcpSize)(int)this.Config.DsXCPDAQEntrySizeGranularity; }
        }

        /// <summary>Gets the ASAP2 keyword of the granularity of the ODT entries of DAQ lists.</summary>
        public Asap2GranularitySize ASAP2_GRANULARITY_ODT_ENTRY_SIZE_DAQ
        {
            get { return (Asap2GranularitySize)(int)this.Config.DsXCPDAQEntrySizeGranularity; }
        }

        /// <summary>Gets the maximum size of an ODT entry of DAQ lists.</summary>
        public byte XCP_MAX_ODT_ENTRY_SIZE_DAQ
        {
            get { return checked((byte)this.Config.DsXCPDAQEntrySize); }
        }

        /// <summary>Gets whether the prescaler of DAQ lists is supported.</summary>
        public bool XCP_PRESCALER_SUPPORTED
        {
            get { return this.Config.DsXCPPrescalerSupported; }
        }

        /// <summary>Gets whether overloads are indicated.</summary>
        public bool XCP_OVERLOAD_INDICATION
        {
            get { return this.Config.DsXCPOverloadIndication; }
        }

        /// <summary>Gets whether DTOs without packet identifier (PID off) are supported.</summary>
        public bool XCP_PID_OFF_SUPPORTED
        {
            get { return this.Config.DsXCPPackageIdentificationOffSupported; }
        }

        /// <summary>Gets whether DAQ lists are time-stamped: a time stamp configuration is present.</summary>
        public bool XCP_TIMESTAMP_SUPPORTED
        {
            get { return this.Config.DsXCPTimeStampConfiguration.Count > 0; }
        }

        /// <summary>Gets the unit of the time stamps.</summary>
        /// <exception cref="InvalidOperationException">Time stamps are not supported.</exception>
        public XcpTimestampUnit XCP_TIMESTAMP_UNIT
        {
            get { return (XcpTimestampUnit)(int)this.TimeStamps.DsXCPTimeStampUnit; }
        }

        /// <summary>Gets the ASAP2 keyword of the unit of the time stamps.</summary>
        /// <exception cref="InvalidOperationException">Time stamps are not supported.</exception>
        public Asap2TimestampUnit ASAP2_TIMESTAMP_UNIT
        {
            get { return (Asap2TimestampUnit)(int)this.TimeStamps.DsXCPTimeStampUnit; }
        }

        /// <summary>Gets the size of the time stamps.</summary>
        /// <exception cref="InvalidOperationException">Time stamps are not supported.</exception>
        public XcpSize XCP_TIMESTAMP_SIZE
        {
            get { return (XcpSize)(int)this.TimeStamps.DsXCPTimeStampSize; }
        }

        /// <summary>Gets the ASAP2 keyword of the size of the time stamps.</summary>
        /// <exception cref="InvalidOperationException">
        /// Time stamps are not supported, or their size (eight bytes) has no ASAP2 keyword.
        /// </exception>
        public Asap2TimestampSize ASAP2_TIMESTAMP_SIZE
        {
            get
            {
                XcpSize size = this.XCP_TIMESTAMP_SIZE;
                if (size == XcpSize.XCP_SIZE_QWORD)
                {
                    throw new InvalidOperationException("XCP time stamps have at most four bytes.");
                }

                return (Asap2TimestampSize)(int)size;
            }
        }

        /// <summary>Gets the number of time stamp units per tick.</summary>
        /// <exception cref="InvalidOperationException">Time stamps are not supported.</exception>
        public uint XCP_TIMESTAMP_TICKS
        {
            get { return checked((uint)this.TimeStamps.DsXCPTimeStampTicks); }
        }

        /// <summary>Gets the duration of a time stamp tick in seconds: the ticks times the unit.</summary>
        /// <exception cref="InvalidOperationException">Time stamps are not supported.</exception>
        public double XCP_TIMESTAMP_FACTOR
        {
            get { return this.XCP_TIMESTAMP_TICKS * Math.Pow(10, (int)this.XCP_TIMESTAMP_UNIT - (int)XcpTimestampUnit.XCP_TIMESTAMP_UNIT_1S); }
        }

        /// <summary>Gets whether the resume mode of DAQ lists is enabled.</summary>
        public bool XCP_RESUME_MODE
        {
            get { return this.Config.DsXCPResumeMode; }
        }

        /// <summary>Gets the number of event channels.</summary>
        public ushort XCP_MAX_EVENT_CHANNEL
        {
            get { return checked((ushort)this.module.DsXcpEventChannel.Count); }
        }

        /// <summary>Gets whether the info commands of data acquisition are enabled.</summary>
        public bool XCP_INFO_COMMANDS_DAQ
        {
            get { return this.Config.DsXCPInfoCommandsDaq; }
        }

        /// <summary>Gets whether the protocol layer buffers the DAQ DTOs.</summary>
        public bool XCP_PL_DAQ_DTO_BUFFER
        {
            get { return this.Config.DsXCPProtocolLayerDaqDtoBufferEnabled; }
        }

        /// <summary>Gets whether calibration parameters are measured and stimulated on the active page.</summary>
        public bool XCP_CAL_PAGE_DAQ_STIM
        {
            get { return this.Config.DsXCPCalibrationPage.DsXCPCalibrationPageDaqStimulation; }
        }

        /// <summary>Gets the number of DAQ lists of all event channels.</summary>
        public ushort TOTAL_NUMBER_OF_MAX_DAQ
        {
            get { return checked((ushort)this.module.DsXcpEventChannel.Sum(channel => channel.DsXCPEventChannelMaxDaq)); }
        }

        /// <summary>Gets the ASAP2 keyword of the direction of the events: DAQ_STIM if stimulation is supported, else DAQ.</summary>
        public string DAQ_LIST_TYPE
        {
            get { return this.XCP_RESOURCE_SUPPORTED_STIM ? "DAQ_STIM" : "DAQ"; }
        }

        /// <summary>Gets whether the VPU runs on the simulating PC.</summary>
        public bool SoftwareInTheLoopMode { get; private set; }

        private IDsXCPConfig Config
        {
            get { return this.module.DsXCPConfig; }
        }

        private IDsXCPChecksumConfig ChecksumConfig
        {
            get { return Single(this.Config.DsXCPChecksumConfig, "Checksums are not calculated."); }
        }

        private IDsXCPSlaveIdentification Identification
        {
            get { return this.Config.DsXCPSlaveIdentification.FirstOrDefault(); }
        }

        private IDsXCPTimeStampConfiguration TimeStamps
        {
            get { return Single(this.Config.DsXCPTimeStampConfiguration, "Time stamps are not supported."); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Checks the configuration: at most two service instances with distinct TCP ports, packets of at least eight
        /// bytes (CTO) and of at least the ODT entry size (DTO), a DAQ buffer for dynamic DAQ lists, distinct event
        /// channel numbers and time stamps of at most four bytes.
        /// </summary>
        /// <returns>Whether the configuration is valid.</returns>
        public bool Validate()
        {
            const uint MinimumCtoSize = 8;
            List<IXcpServiceInstance> services = this.module.DsXcpServiceInstance.Select(instance => (IXcpServiceInstance)new XcpServiceInstance(instance)).ToList();
            return services.Count <= 2
                && services.Select(service => service.TcpPort).Distinct().Count() == services.Count
                && services.All(service => service.TcpPort > 0 && service.XCP_ETH_MAX_CTO >= MinimumCtoSize && service.XCP_ETH_MAX_DTO >= this.XCP_MAX_ODT_ENTRY_SIZE_DAQ)
                && services.All(service => !service.XCP_DAQ_CONFIG_TYPE_DYNAMIC || service.XCP_DAQ_BUFFER_SIZE > 0)
                && this.EventChannels.Select(channel => channel.Number).Distinct().Count() == this.XCP_MAX_EVENT_CHANNEL
                && (!this.XCP_TIMESTAMP_SUPPORTED || this.XCP_TIMESTAMP_SIZE != XcpSize.XCP_SIZE_QWORD);
        }

        #endregion

        #region Private Methods

        private static T Single<T>(IList<T> containers, string missing)
        {
            if (containers.Count == 0)
            {
                throw new InvalidOperationException(missing);
            }

            return containers[0];
        }

        private IXcpServiceInstance GetService(int index)
        {
            return this.module.DsXcpServiceInstance.Count > index ? new XcpServiceInstance(this.module.DsXcpServiceInstance[index]) : null;
        }

        #endregion
    }
}
