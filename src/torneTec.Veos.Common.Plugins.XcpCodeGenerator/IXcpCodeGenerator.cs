/*
 * Declares the read-only view a code generator consumes: one configuration with two service
 * instance slots, a sequence of event channels, flat upper-case properties named after XCP
 * configuration options, and enums for byte order, checksum type, size and timestamp unit. Numbers
 * are narrowed to byte, ushort or uint. Byte order, ODT entry granularity, timestamp unit and
 * timestamp size each appear twice, as an XCP_ and an ASAP2_ property of different types.
 */
using System.Collections.Generic;

namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    public interface IXcpConfiguration
    {
        /// <summary>
        /// Two fixed slots rather than a collection; the number of instances is exposed separately
        /// as XCP_NO_OF_SERVICE_INSTANCES.
        /// </summary>
        IXcpServiceInstance FirstService { get; }
        IXcpServiceInstance SecondService { get; }
        IEnumerable<IXcpEventChannel> EventChannels { get; }

        bool DSXCP_SERVICE_DISABLED { get; }
        uint XCP_NO_OF_SERVICE_INSTANCES { get; }
        string XCP_TRANSPORT_LAYER_TYPE { get; }
        bool XCP_DEBUG { get; }
        XcpByteOrder XCP_BYTE_ORDER { get; }
        Asap2ByteOrder ASAP2_BYTE_ORDER { get; }
        bool XCP_ERROR_CHECK { get; }
        bool XCP_MEMORY_PROTECTION { get; }
        bool XCP_COMMAND_MODE_BACKGROUND { get; }
        bool XCP_SLAVE_BLOCK_MODE { get; }
        bool XCP_MASTER_BLOCK_MODE { get; }
        /// <summary>
        /// Bytes, so block size and separation time are limited to 0 to 255; separation time counts
        /// in 100 µs steps, so 255 means 25.5 ms.
        /// </summary>
        byte XCP_MAX_BS { get; }
        byte XCP_MIN_ST { get; }
        bool XCP_RESOURCE_SUPPORTED_CAL_PAG { get; }
        bool XCP_RESOURCE_SUPPORTED_DAQ { get; }
        bool XCP_RESOURCE_SUPPORTED_STIM { get; }
        bool XCP_RESOURCE_SUPPORTED_PGM { get; }
        bool XCP_RESOURCE_PROTECTION { get; }
        bool XCP_CHECKSUM_CALCULATION { get; }
        XcpChecksumType XCP_CHECKSUM_TYPE { get; }
        uint XCP_MAX_CHECKSUM_BLOCKSIZE { get; }
        bool XCP_INFO_COMMANDS_STD { get; }
        bool XCP_SLAVE_IDENTIFICATION { get; }
        bool XCP_ID_TYPE_TEXT { get; }
        string XCP_ID_TYPE_TEXT_DATA { get; }
        bool XCP_ID_TYPE_A2L_NAME { get; }
        bool XCP_ID_TYPE_A2L_PATH { get; }
        bool XCP_ID_TYPE_A2L_URL { get; }
        bool XCP_ID_TYPE_A2L_UPLOAD { get; }
        bool XCP_TRANSPORT_LAYER_COMMANDS { get; }
        bool XCP_CAL_PAGE_SWITCHING { get; }
        bool XCP_CAL_PAGE_COPYING { get; }
        bool XCP_CAL_PAGE_FREEZING { get; }
        byte XCP_MAX_SEGMENT { get; }
        bool XCP_BIT_MODIFICATION { get; }
        bool XCP_INFO_COMMANDS_CAL_PAG { get; }
        XcpSize XCP_GRANULARITY_ODT_ENTRY_SIZE_DAQ { get; }
        Asap2GranularitySize ASAP2_GRANULARITY_ODT_ENTRY_SIZE_DAQ { get; }
        byte XCP_MAX_ODT_ENTRY_SIZE_DAQ { get; }
        bool XCP_PRESCALER_SUPPORTED { get; }
        bool XCP_OVERLOAD_INDICATION { get; }
        bool XCP_PID_OFF_SUPPORTED { get; }
        bool XCP_TIMESTAMP_SUPPORTED { get; }
        XcpTimestampUnit XCP_TIMESTAMP_UNIT { get; }
        Asap2TimestampUnit ASAP2_TIMESTAMP_UNIT { get; }
        XcpSize XCP_TIMESTAMP_SIZE { get; }
        Asap2TimestampSize ASAP2_TIMESTAMP_SIZE { get; }
        uint XCP_TIMESTAMP_TICKS { get; }
        double XCP_TIMESTAMP_FACTOR { get; }
        bool XCP_RESUME_MODE { get; }
        ushort XCP_MAX_EVENT_CHANNEL { get; }
        bool XCP_INFO_COMMANDS_DAQ { get; }
        bool XCP_PL_DAQ_DTO_BUFFER { get; }
        bool XCP_CAL_PAGE_DAQ_STIM { get; }
        ushort TOTAL_NUMBER_OF_MAX_DAQ { get; }
        string DAQ_LIST_TYPE { get; }
        bool SoftwareInTheLoopMode { get; }
        
        /// <summary>
        /// Returns only a bool, so a caller learns that the configuration is invalid but not which
        /// option failed.
        /// </summary>
        bool Validate();
    }

    public interface IXcpEventChannel
    {
        /// <summary>
        /// MaxDaq, TimeCycle and Priority are bytes and Number is a ushort, all narrower than the
        /// long values of the definition model.
        /// </summary>
        byte MaxDaq { get; }
        byte TimeCycle { get; }
        XcpTimestampUnit TimeUnit { get; }
        byte Priority { get; }
        string Name { get; }
        ushort Number { get; }
        string Asap2Name { get; }
        string Asap2ShortName { get; }
    }

    public interface IXcpServiceInstance
    {
        /// <summary>
        /// Only TcpPort and IpAddress have setters, so the transport endpoint can be changed after
        /// an instance exists while buffer and DAQ values stay read-only through this interface.
        /// </summary>
        bool XCP_DAQ_CONFIG_TYPE_DYNAMIC { get; }
        string ASAP2_DAQ_CONFIG_TYPE { get; }
        ushort XCP_DAQ_BUFFER_SIZE { get; }
        uint XCP_ETH_MAX_CTO { get; }
        uint XCP_ETH_MAX_DTO { get; }
        uint XCP_ETH_FIFO_SIZE_DAQ_DTO { get; }
        ushort TcpPort { get; set; }
        string IpAddress { get; set; }
    }

    public enum XcpByteOrder
    {
        XCP_BYTE_ORDER_INTEL,
        XCP_BYTE_ORDER_MOTOROLA,
    }

    public enum XcpChecksumType
    {
        XCP_CHECKSUM_TYPE_ADD_11,
        XCP_CHECKSUM_TYPE_ADD_12,
        XCP_CHECKSUM_TYPE_ADD_14,
        XCP_CHECKSUM_TYPE_ADD_22,
        XCP_CHECKSUM_TYPE_ADD_24,
        XCP_CHECKSUM_TYPE_ADD_44,
        XCP_CHECKSUM_TYPE_CRC_16,
        XCP_CHECKSUM_TYPE_CRC_16_CCITT,
        XCP_CHECKSUM_TYPE_CRC_32,
        XCP_CHECKSUM_TYPE_USER_DEFINED,
    }

    public enum XcpSize
    {
        /// <summary>
        /// Sizes double with each step: member n stands for 2^n bytes, so XCP_SIZE_DWORD (member 2)
        /// is 4 bytes.
        /// </summary>
        XCP_SIZE_BYTE,
        XCP_SIZE_WORD,
        XCP_SIZE_DWORD,
        XCP_SIZE_QWORD,
    }

    public enum XcpTimestampUnit
    {
        /// <summary>
        /// Member n stands for 10^n ns; for example XCP_TIMESTAMP_UNIT_10MS is member 7, and 10^7
        /// ns = 10 ms.
        /// </summary>
        XCP_TIMESTAMP_UNIT_1NS,
        XCP_TIMESTAMP_UNIT_10NS,
        XCP_TIMESTAMP_UNIT_100NS,
        XCP_TIMESTAMP_UNIT_1US,
        XCP_TIMESTAMP_UNIT_10US,
        XCP_TIMESTAMP_UNIT_100US,
        XCP_TIMESTAMP_UNIT_1MS,
        XCP_TIMESTAMP_UNIT_10MS,
        XCP_TIMESTAMP_UNIT_100MS,
        XCP_TIMESTAMP_UNIT_1S,
    }
}
