/*
 * Declares the typed configuration tree for an XCP service. A root module exposes one general
 * configuration container and two collections, one of event channels and one of service instances.
 * Below the general container sit nested containers for calibration pages, checksums, resources,
 * slave identification and timestamps. Every member carries a System.ComponentModel Description
 * attribute, so its help text can be read through reflection or TypeDescriptor next to the value.
 * Scalar options are read-write bool, long, string or enum properties, while child containers are
 * get-only, so a caller edits values inside a container instead of swapping the container. Numbers
 * are long here, but the generator-side interfaces use byte, ushort or uint for the matching
 * options, so a value must fit that narrower range to carry over unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using CME = torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator.Definition
{
    /// <summary>
    /// Root of the tree: IDsXCPConfig, IDsXcpEventChannel and IDsXcpServiceInstance are reached
    /// through its three properties, and every other container hangs below IDsXCPConfig.
    /// DefinitionRef binds the interface to the definition path given as its argument.
    /// </summary>
    [CME.DefinitionRef("/torneTec_VEOS/DsXCP")]
    [SuppressMessage("Microsoft.Design", "CA1015:MarkAssembliesWithAssemblyVersion", Justification = "SwIP.")]
    public interface IDsXCP : CME.IModule
    {
        /// <summary>
        /// A single get-only container that holds the service-wide switches and the nested
        /// calibration page, checksum, resource, identification and timestamp containers.
        /// </summary>
        [Description(@"General XCP Service configuration")]
        IDsXCPConfig DsXCPConfig { get; }

        /// <summary>
        /// A collection rather than a single container, so several event channels can be configured
        /// side by side, each with its own number, priority, DAQ list limit, cycle and time unit.
        /// </summary>
        [Description(@"")]
        CME.IContainers<IDsXcpEventChannel> DsXcpEventChannel { get; }

        /// <summary>
        /// A collection, whereas the generator-side IXcpConfiguration offers exactly two instance
        /// slots (FirstService and SecondService) plus a separate XCP_NO_OF_SERVICE_INSTANCES
        /// count.
        /// </summary>
        [Description(@"")]
        CME.IContainers<IDsXcpServiceInstance> DsXcpServiceInstance { get; }
    }

    /// <summary>
    /// The switches here turn on groups of calibration page commands; IDsXCPResource holds the
    /// separate flag saying whether CAL/PAG as a resource is supported at all.
    /// </summary>
    public interface IDsXCPCalibrationPage : CME.IModuleContainer
    {
        [Description(@"Indicates whether the info commands for calibration page switching are enabled. The XCP commands concerned are GET_PAG_PROCESSOR_INFO, GET_SEGMENT_INFO, and GET_PAGE_INFO. If this option is enabled, you must configure the following configuration options as well: XCP_SEGMENT_INFO_DATA and XCP_PAGE_INFO_DATA.")]
        bool DsXCPCalibrationPageCommands { get; set; }

        [Description(@"Indicates whether the calibration page copying is enabled. If you enable XCP_CAL_PAGE_COPYING, the XCP command COPY_CAL_PAGE is enabled automatically.")]
        bool DsXCPCalibrationPageCopying { get; set; }

        /// <summary>
        /// The text names both runtime hooks that this flag brings into the DAQ and STIM paths, so
        /// turning it on trades DAQ/STIM throughput for page-correct addressing.
        /// </summary>
        [Description(@"
                          Indicates whether the special handling for measuring or stimulating calibration parameters is enabled. Usually, calibration parameter values are uploaded or downloaded using the CAL feature. The DAQ or STIM features of the torneTec XCP Service are not used for measuring or stimulating the calibration parameters. If a page switching mechanism is implemented and you want to measure or stimulate calibration parameters, you have to enable XCP_CAL_PAGE_DAQ for safety and consistency reasons.
                          If this option is enabled, the torneTec XCP Service calls DSXCP_get_address_pointer() to get the correct address of the ODT entry depending on the active calibration page. In data stimulation, the torneTec XCP Service calls DSXCP_memory_access_check() to check whether the address may be accessed for data stimulation.
                          If this option is disabled, this handling is not used during data acquisition or data stimulation. Since enabling this feature reduces the performance of the DAQ/STIM processor of the torneTec XCP Service, you should disable this option unless the feature is actually required.
                        ")]
        bool DsXCPCalibrationPageDaqStimulation { get; set; }

        [Description(@"Indicates whether the calibration page freezing is enabled. The following XCP commands are enabled automatically: SET_REQUEST.")]
        bool DsXCPCalibrationPageFreezing { get; set; }
        
        /// <summary>
        /// Stored as long, but the matching XCP_MAX_SEGMENT in IXcpConfiguration is a byte, so only
        /// values from 0 to 255 can be carried over unchanged.
        /// </summary>
        [Description(@"The number of segments for online calibration and page switching ")]
        long DsXCPCalibrationPageMaximumSegment { get; set; }

        [Description(@"Indicates whether the calibration page switching is enabled.")]
        bool DsXCPCalibrationPageSwitching { get; set; }
    }

    /// <summary>
    /// Reached only through the DsXCPChecksumConfig collection on IDsXCPConfig, whose description
    /// makes the presence of an entry the switch for checksum calculation, so this container holds
    /// no enable flag of its own.
    /// </summary>
    public interface IDsXCPChecksumConfig : CME.IModuleContainer
    {
        /// <summary>
        /// Add11 is member 0 of EnumDsXCPChecksumType, so a zero or default-initialised value reads
        /// as Add11, not as Userdefined.
        /// </summary>
        [Description(@"All common checksum calculation algorithms which are specified in the XCP standard are implemented in the torneTec XCP Service. If the user-defined checksum calculation is specified, checksums are calculated by DSXCP_build_checksum().")]
        EnumDsXCPChecksumType DsXCPChecksumType { get; set; }

        /// <summary>
        /// The generator-side XCP_MAX_CHECKSUM_BLOCKSIZE is a uint, so negative values or values
        /// above 4294967295 have no counterpart there.
        /// </summary>
        [Description(@"The maximum checksum block size. To specify the maximum block size for checksum calculation.")]
        long DsXCPChecksumBlockSize { get; set; }
    }

    /// <summary>
    /// Three children (checksum, slave identification, timestamp) are collections whose
    /// descriptions make their presence the enable condition; IXcpConfiguration instead exposes
    /// these as flat bools such as XCP_CHECKSUM_CALCULATION, XCP_SLAVE_IDENTIFICATION and
    /// XCP_TIMESTAMP_SUPPORTED.
    /// </summary>
    public interface IDsXCPConfig : CME.IModuleContainer
    {
        [Description(@"A value indicating whether the bit modification is enabled. The following XCP commands are enabled automatically: MODIFY_BITS.")]
        bool DsXCPBitModification { get; set; }

        /// <summary>
        /// EnumDsXCPByteOrder has two values, Intel (little-endian) and Motorola (big-endian);
        /// IXcpConfiguration carries this setting twice, as XcpByteOrder and as Asap2ByteOrder.
        /// </summary>
        [Description(@"Since the torneTec XCP Service can run on different kinds of ECUs, you must set the byte order of XCP packets according to the byte order of the ECU’s micro controller. Will be set automatically.")]
        EnumDsXCPByteOrder DsXCPByteOrder { get; set; }

        [Description(@"The granularity of the ODT entry size of DAQ lists with DAQ direction. ODT entries are listed XCP structures which reference a data element by its address, address extension, size, and a bit offset (if the data element represents a bit).")]
        long DsXCPDAQEntrySize { get; set; }

        /// <summary>
        /// Relevant only when DsXCPMasterBlockMode is on, per that option's description; the
        /// generator-side XCP_MAX_BS is a byte, so block sizes above 255 cannot be represented
        /// there.
        /// </summary>
        [Description(@"
                      Indicates  the  maximum  allowed
                      block  size  as  the  number  of  consecutive  command  packets  (DOWNLOAD_NEXT  or
                      PROGRAM_NEXT)  in  a  block  sequence.
                    ")]
        long DsXCPCommandInfoMaximumBlockSize { get; set; }

        /// <summary>
        /// Worked example: a value of 10 means 10 × 100 µs = 1 ms between packets. The
        /// generator-side XCP_MIN_ST is a byte, which caps the value at 255, that is 25.5 ms.
        /// </summary>
        [Description(@"
                      Indicates  the  required  minimum
                      separation  time  between  the  packets  of  a  block  transfer  from  the  master  device  to  the
                      slave device in units of 100 microseconds.
                    ")]
        long DsXCPCommandInfoMinimumSequenceTime { get; set; }

        /// <summary>
        /// Four choices (byte, word, double word, quadruple word) in the same order as XcpSize on
        /// the generator side.
        /// </summary>
        [Description(@"The granularity of the ODT entry size of DAQ lists with DAQ direction. ODT entries are listed XCP structures which reference a data element by its address, address extension, size, and a bit offset (if the data element represents a bit).")]
        EnumDsXCPDAQEntrySizeGranularity DsXCPDAQEntrySizeGranularity { get; set; }

        /// <summary>
        /// Whether commands are processed in the background also depends on the CAN RX interrupt
        /// setting, which lives outside this container; with that interrupt off, this flag has no
        /// effect.
        /// </summary>
        [Description(@"Indicates whether the XCP commands are processed in the background independently of configuration, i.e., whether or not a CAN RX interrupt is used. If you disable the option, XCP commands are processed in the foreground. In this case, the CAN RX interrupt must be enabled, too. If CAN RX interrupt is disabled this setting will be ignored and XCP commands are processed in the background instead.")]
        bool DsXCPCommandModeBackground { get; set; }

        [Description(@"Indictates whether the debug output mode for XCP slave is enabled. This option should only be enabled for HostPC simulation.")]
        bool DsXCPDebug { get; set; }

        [Description(@"
                      Indicates whether the torneTec XCP Service calls the function
                      DSXCP_memory_access_check() before it accesses the ECU’s memory.
                    ")]
        bool DsXCPEnableMemoryProtection { get; set; }
        
        [Description(@"Indicates whether the torneTec XCP service will be compiled.")]
        bool DsXCPDisableService { get; set; }

        [Description(@"Indicates whether the error check of command parameters is enabled.")]
        bool DsXCPErrorCheck { get; set; }

        /// <summary>
        /// Turning this on makes event channel info data necessary as well, so the
        /// IDsXcpEventChannel entries under the root must then be complete.
        /// </summary>
        [Description(@"Indicates whether the info commands for data acquisition are enabled. The XCP commands concerned are: GET_DAQ_PROCESSOR_INFO, GET_DAQ_RESOLUTION_INFO, GET_DAQ_LIST_INFO, and GET_DAQ_EVENT_INFO. If this option is enabled, you must configure the following configuration option as well: XCP_EVENT_CHANNEL_INFO_DATA.")]
        bool DsXCPInfoCommandsDaq { get; set; }

        /// <summary>
        /// The two numeric companions named in the text are DsXCPCommandInfoMaximumBlockSize and
        /// DsXCPCommandInfoMinimumSequenceTime in this same container.
        /// </summary>
        [Description(@"Indicates whether the block mode ability of the XCP commands DOWNLOAD, DOWNLOAD_NEXT, PROGRAM, and PROGRAM_NEXT are enabled, which are used to download data from the master to the slave. If the master block mode is enabled, you must configure the configuration options XCP_MAX_BS and XCP_MIN_ST, too.")]
        bool DsXCPMasterBlockMode { get; set; }

        [Description(@"Indicates whether the overload indication is enabled. If this option is enabled, you must configure XCP_OVERLOAD_INDICATION_TYPE, too.")]
        bool DsXCPOverloadIndication { get; set; }

        [Description(@"indicating whether the PID OFF is supported. If you enable the PID OFF feature, the torneTec XCP Service supports the sending of DAQ DTOs, and the receiving of STIM DTOs without a PID (packet identifier). Refer to Higher data throughput with PID off mode in torneTec HelpDesk.")]
        bool DsXCPPackageIdentificationOffSupported { get; set; }

        [Description(@"Indicates whether the prescaler of DAQ lists is supported. If you enable the prescaler, the transmission rate of DAQ data can be reduced by the calibration and measurement tool.")]
        bool DsXCPPrescalerSupported { get; set; }

        /// <summary>
        /// The choice moves DAQ DTO storage between the protocol layer and a transport layer FIFO;
        /// the per-instance DsXCPServiceInstanceFifoSizeDaqDto sizes a DAQ DTO FIFO.
        /// </summary>
        [Description(@"
                      Indicates whether the DAQ DTO buffer in the protocol layer is enabled.
                      If this option is enabled, the protocol layer of the torneTec XCP Service provides a buffer to store the DAQ DTOs of all DAQ lists, which means each DAQ list has its own DAQ DTO buffer. In this case, you do not need a FIFO in the transport layer to store DAQ DTOs.
                      If this option is disabled, DAQ DTOs are not stored in the protocol layer but in a FIFO in the transport layer.

                      Enabling this option reduces the time in which the interrupts must be disabled during the sampling of DAQ data. However, compared to a FIFO in the transport layer, the DAQ DTO buffer needs more RAM size, which cannot be configured.
                    ")]
        bool DsXCPProtocolLayerDaqDtoBufferEnabled { get; set; }

        [Description(@"Gets a value indicating whether the resume mode feature of DAQ lists is enabled. Implementing the resume mode allows you to perform quick start measurements.")]
        bool DsXCPResumeMode { get; set; }

        [Description(@"Indicates whether the block mode ability of the XCP command UPLOAD is enabled, which is used to upload data from the slave to the master.")]
        bool DsXCPSlaveBlockMode { get; set; }

        [Description(@"Indicates whether the standard info commands are enabled. The affected XCP command is GET_COMM_MODE_INFO.")]
        bool DsXCPStandardInfoCommandsSupported { get; set; }

        [Description(@"Indicates whether the XCP transport layer commands are enabled.")]
        bool DsXCPTransportLayerCommands { get; set; }


        /// <summary>
        /// A single get-only container, unlike the three collections below, so calibration page
        /// options are addressed directly rather than by entry.
        /// </summary>
        [Description(@"Configuration for calibration pages.")]
        IDsXCPCalibrationPage DsXCPCalibrationPage { get; }

        /// <summary>
        /// A collection used as an optional block: according to its description, an entry means
        /// checksum calculation is on, and the entry then supplies the type and block size that
        /// IXcpConfiguration exposes as XCP_CHECKSUM_TYPE and XCP_MAX_CHECKSUM_BLOCKSIZE.
        /// </summary>
        [Description(@"
                      XCP Service checksum configuration:
                      If present, indicates whether the checksum calculation is enabled.
                      If this option is enabled, you have to configure the configuration options XCP_CHECKSUM_TYPE and XCP_MAX_CHECKSUM_BLOCKSIZE, too.
                      The following XCP commands are enabled automatically: BUILD_CHECKSUM.
                    ")]
        CME.IContainers<IDsXCPChecksumConfig> DsXCPChecksumConfig { get; }

       
        /// <summary>
        /// A single get-only container holding the four resource switches and the protection flag
        /// that guards them.
        /// </summary>
        [Description(@"Configuration for XCP resources.")]
        IDsXCPResource DsXCPResource { get; }

        /// <summary>
        /// A collection used as an optional block: an entry switches slave identification on and
        /// carries the per-type flags and text data that IXcpConfiguration exposes as the
        /// XCP_ID_TYPE_ properties.
        /// </summary>
        [Description(@"
                      Indicates whether the slave identification is enabled.
                      If this option is enabled, you must configure the following configuration options as well: XCP_ID_TYPE_x, XCP_ID_TYPE_x_DATA, XCP_ID_TYPE_x_LENGTH. The following XCP commands are enabled automatically: GET_ID.
                    ")]
        CME.IContainers<IDsXCPSlaveIdentification> DsXCPSlaveIdentification { get; }

        /// <summary>
        /// A collection used as an optional block: an entry switches timestamp support on and
        /// supplies unit, size and ticks, which IXcpConfiguration exposes as XCP_TIMESTAMP_UNIT,
        /// XCP_TIMESTAMP_SIZE and XCP_TIMESTAMP_TICKS.
        /// </summary>
        [Description(@"
                      Configuration for the timestamp support.
                      Indicates whether the time stamp of DAQ lists is supported. If you enable the time stamp feature, the torneTec XCP Service supports time-stamped data acquisition. In this case, the function DSXCP_get_timestamp must be implemented. You must also enable XCP_TIMESTAMP_SUPPORTED, if the consistency wait mechanism for bypassing is enabled by  XCP_CONSISTENCY_WAIT.
                      If this option is enabled, you must configure the following configuration options as well: XCP_TIMESTAMP_UNIT, XCP_TIMESTAMP_SIZE, XCP_TIMESTAMP_TICKS.
                    ")]
        CME.IContainers<IDsXCPTimeStampConfiguration> DsXCPTimeStampConfiguration { get; }
    }

    /// <summary>
    /// The protection flag applies to whichever of the four supported resources below are enabled,
    /// per its description.
    /// </summary>
    public interface IDsXCPResource : CME.IModuleContainer
    {
        [Description(@"Indicates whether the data acquisition (DAQ) is supported.")]
        bool DsXCPResourceSupportedDAQ { get; set; }

        [Description(@"Indicates whether resource protection is enabled. If enabled the torneTec XCP Service protects the resources which are specified by the configuration options XCP_RESOURCE_SUPPORTED_x. The following XCP commands are enabled automatically: GET_SEED, UNLOCK.")]
        bool DsXCPResourceProtection { get; set; }

        [Description(@"Indicates whether the online calibration (CAL) and calibration page switching (PAG) are supported.")]
        bool DsXCPResourceSupportedCalPageSwitching { get; set; }

        [Description(@"Indicates whether the non-volatile memory programming (PGM) is supported.")]
        bool DsXCPResourceSupportedMemoryProgramming { get; set; }

        [Description(@"Indicates whether the data stimulation (STIM) is supported.")]
        bool DsXCPResourceSupportedStimulation { get; set; }
    }

    /// <summary>
    /// Each A2L flag enables one GET_ID identification type independently; only the text type also
    /// carries a payload, in DsXCPSlaveIdentificationTypeTextData.
    /// </summary>
    public interface IDsXCPSlaveIdentification : CME.IModuleContainer
    {
        [Description(@"Indicates whether the slave identification type ASAM-MC2 file name without path and extension is enabled.")]
        bool DsXCPSlaveIdentificationA2lName { get; set; }

        [Description(@"Indicates whether the slave identification type ASAM-MC2 file name with path and extension is enabled.")]
        bool DsXCPSlaveIdentificationA2lPath { get; set; }

        [Description(@"Gets a value indicating whether the slave identification type ASAM-MC2 file to be uploaded is enabled.")]
        bool DsXCPSlaveIdentificationA2lUpload { get; set; }

        [Description("Indicates whether the slave identification type URL where the ASAM-MC2 file can be found is enabled.")]
        bool DsXCPSlaveIdentificationA2lUrl { get; set; }

        /// <summary>
        /// Meaningful only when DsXCPSlaveIdentificationTypeTextSupported is set; it corresponds by
        /// name to XCP_ID_TYPE_TEXT_DATA on the generator side.
        /// </summary>
        [Description(@"The data of slave identification type text.")]
        string DsXCPSlaveIdentificationTypeTextData { get; set; }

        [Description(@"Indicates whether the slave identification type text is enabled. You have to configure this configuration option only if slave identification is enabled by XCP_SLAVE_IDENTIFICATION.Indicates whether the error check of command parameters is enabled.")]
        bool DsXCPSlaveIdentificationTypeTextSupported { get; set; }
    }


    public interface IDsXCPTimeStampConfiguration : CME.IModuleContainer
    {
        [Description(@"The unit of time stamps.")]
        EnumDsXCPTimeStampUnit DsXCPTimeStampUnit { get; set; }

        [Description(@"The size of time stamps.")]
        EnumDsXCPTimeStampSize DsXCPTimeStampSize { get; set; }

        /// <summary>
        /// A long here, while XCP_TIMESTAMP_TICKS on the generator side is a uint.
        /// </summary>
        [Description(@"The number of time stamp ticks per unit.")]
        long DsXCPTimeStampTicks { get; set; }
    }

    /// <summary>
    /// MaxDaq and Priority become bytes (0 to 255) and Number becomes a ushort (0 to 65535) in
    /// IXcpEventChannel, so these long values must fit those ranges.
    /// </summary>
    public interface IDsXcpEventChannel : CME.IModuleContainer
    {
        [Description(@"The maximum number of DAQ lists.")]
        long DsXCPEventChannelMaxDaq { get; set; }

        [Description(@"The event channel number.")]
        long DsXCPEventChannelNumber { get; set; }

        [Description(@"Name of the Os Task which is equivalent to the Event channel")]
        string DsXCPEventChannelOsTaskName { get; set; }

        [Description(@"The event channel priority.")]
        long DsXCPEventChannelPriority { get; set; }

        /// <summary>
        /// TimeCycle is a byte in IXcpEventChannel, so cycles above 255 do not fit; each channel
        /// carries its own unit property, separate from IDsXCPTimeStampConfiguration.
        /// </summary>
        [Description(@"The duration of one timestamp tick in time units.")]
        long DsXCPEventChannelTimeCycle { get; set; }

        [Description(@"The time unit for the timestamp.")]
        EnumDsXCPTimeStampUnit DsXCPTimeStampUnit { get; set; }

        [Description(@"Reference to the Os Task which is equivalent to the Event channel")]
        string DsXCPEventChannelOsTaskRef { get; set; }
    }

    /// <summary>
    /// Per-instance transport and buffer settings; the DAQ buffer size matters only when the
    /// dynamic DAQ configuration flag of the same instance is on.
    /// </summary>
    public interface IDsXcpServiceInstance : CME.IModuleContainer
    {
        [Description(@"
                      Indicates whether the daq config type is dynamic.
                      If this configuration option is enabled, service instance x will support
                      dynamic DAQ list configuration. This means that the number of DAQ
                      lists, and their layouts, are configured at run time by the tool. The
                      configuration option XCP_DAQ_BUFFER_SIZE_x specifies the size of
                      the buffer for dynamic DAQ list configuration.
                    ")]
        bool DsXCPServiceInstanceDynamicDaqConfiguration { get; set; }
        
        /// <summary>
        /// The generator-side XCP_DAQ_BUFFER_SIZE is a ushort, which limits this buffer to 65535
        /// bytes.
        /// </summary>
        [Description(@"The buffer size for dynamic DAQ lists in bytes.")]
        long DsXCPServiceInstanceDaqBufferSize { get; set; }

        [Description(@"The ethernet fifo size of DAQ DTO")]
        long DsXCPServiceInstanceFifoSizeDaqDto { get; set; }

        /// <summary>
        /// Corresponds by name to XCP_ETH_MAX_CTO and XCP_ETH_MAX_DTO in IXcpServiceInstance, both
        /// uint.
        /// </summary>
        [Description(@"The max CTO.")]
        long DsXCPServiceInstanceMaxCto { get; set; }

        [Description(@"The max DTO")]
        long DsXCPServiceInstanceMaxDto { get; set; }

        [Description(@"The transport layer address.")]
        string DsXCPTransportLayerAddress { get; set; }

        /// <summary>
        /// Stored as long, but TcpPort on the generator side is a ushort, which matches the TCP
        /// port range 0 to 65535.
        /// </summary>
        [Description(@"The transport layer port.")]
        long DsXCPTransportLayerPort { get; set; }
    }

    /// <summary>
    /// Intel is member 0, so a zero or default-initialised value reads as Intel.
    /// </summary>
    [Description(@"Since the torneTec XCP Service can run on different kinds of ECUs, you must set the byte order of XCP packets according to the byte order of the ECU’s micro controller. Will be set automatically.")]
    public enum EnumDsXCPByteOrder
    {
        Intel,

        Motorola,
    }

    /// <summary>
    /// Ten members in the same order as XcpChecksumType on the generator side, with Add11 as the
    /// zero value.
    /// </summary>
    [Description(@"All common checksum calculation algorithms which are specified in the XCP standard are implemented in the torneTec XCP Service. If the user-defined checksum calculation is specified, checksums are calculated by DSXCP_build_checksum().")]
    public enum EnumDsXCPChecksumType
    {
        Add11,

        Add12,

        Add14,

        Add22,

        Add24,

        Add44,

        Crc16,

        Crc16CCITT,

        Crc32,

        Userdefined,
    }

    /// <summary>
    /// The same four members in the same order as EnumDsXCPTimeStampSize and XcpSize.
    /// </summary>
    [Description(@"The granularity of the ODT entry size of DAQ lists with DAQ direction. ODT entries are listed XCP structures which reference a data element by its address, address extension, size, and a bit offset (if the data element represents a bit).")]
    public enum EnumDsXCPDAQEntrySizeGranularity
    {
        Byte,

        Word,

        DoubleWord,

        QadrupleWord,
    }

    [Description(@"The size of time stamps.")]
    public enum EnumDsXCPTimeStampSize
    {
        Byte,

        Word,

        DoubleWord,

        QadrupleWord,
    }

    /// <summary>
    /// Ten decade steps from 1 ns to 1 s: member n stands for 10^n nanoseconds, so OneMicroSecond
    /// is member 3, giving 10^3 ns = 1 µs. The order matches XcpTimestampUnit.
    /// </summary>
    [Description(@"The unit of time stamps.")]
    public enum EnumDsXCPTimeStampUnit
    {
        OneNanoSecond,

        TenNanoSeconds,

        HundretNanoSeconds,

        OneMicroSecond,

        TenMicroSeconds,

        HundretMicroSeconds,

        OneMilliSecond,

        TenMilliSeconds,

        HundretMilliSeconds,

        OneSecond,
    }
}
