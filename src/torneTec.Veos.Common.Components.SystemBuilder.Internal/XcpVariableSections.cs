using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Plugins.XcpCodeGenerator;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Gives the A2L file of a VPU with the XCP service the sections of the service: the A2ML that declares the XCP
    /// interface data (the XCP-on-TCP/IP part of ASAM's XCP description) and the interface data (IF_DATA XCP) with an
    /// XCP_ON_TCP_IP block for each service instance: its TCP port and address, its protocol layer (packet sizes, byte
    /// order, optional commands) and its DAQ processor (configuration type, the DAQ buffer as memory limit, time
    /// stamps, events).
    /// </summary>
    internal class XcpVariableSections
    {
        #region Fields

        /// <summary>The version of the XCP protocol layer and of XCP on TCP/IP (1.0).</summary>
        private const string XcpVersion = "0x0100";

        /// <summary>
        /// The timeouts T1 to T7 in ms: the service answers each command, also the slow ones, within a simulation step.
        /// </summary>
        private const int CommandTimeout = 2000;

        /// <summary>The A2ML of the interface data.</summary>
        private static readonly string A2Ml = string.Join(
            "\r\n",
            "/begin A2ML",
            "  struct Protocol_Layer {",
            "    uint;  /* XCP protocol layer version */",
            "    uint; uint; uint; uint; uint; uint; uint;  /* T1 .. T7 [ms] */",
            "    uchar;  /* MAX_CTO */",
            "    uint;  /* MAX_DTO */",
            "    enum { \"BYTE_ORDER_MSB_LAST\" = 0, \"BYTE_ORDER_MSB_FIRST\" = 1 };",
            "    enum { \"ADDRESS_GRANULARITY_BYTE\" = 1, \"ADDRESS_GRANULARITY_WORD\" = 2, \"ADDRESS_GRANULARITY_DWORD\" = 4 };",
            "    taggedstruct {",
            "      (\"OPTIONAL_CMD\" enum { \"GET_COMM_MODE_INFO\" = 0xFB, \"GET_ID\" = 0xFA, \"SET_REQUEST\" = 0xF9, \"GET_SEED\" = 0xF8,",
            "        \"UNLOCK\" = 0xF7, \"SET_MTA\" = 0xF6, \"UPLOAD\" = 0xF5, \"SHORT_UPLOAD\" = 0xF4, \"BUILD_CHECKSUM\" = 0xF3,",
            "        \"TRANSPORT_LAYER_CMD\" = 0xF2, \"DOWNLOAD\" = 0xF0, \"DOWNLOAD_NEXT\" = 0xEF, \"MODIFY_BITS\" = 0xEC,",
            "        \"SET_CAL_PAGE\" = 0xEB, \"GET_CAL_PAGE\" = 0xEA, \"GET_PAG_PROCESSOR_INFO\" = 0xE9, \"GET_SEGMENT_INFO\" = 0xE8,",
            "        \"GET_PAGE_INFO\" = 0xE7, \"COPY_CAL_PAGE\" = 0xE4, \"GET_DAQ_PROCESSOR_INFO\" = 0xDA, \"GET_DAQ_RESOLUTION_INFO\" = 0xD9,",
            "        \"GET_DAQ_LIST_INFO\" = 0xD8, \"GET_DAQ_EVENT_INFO\" = 0xD7, \"FREE_DAQ\" = 0xD6, \"ALLOC_DAQ\" = 0xD5,",
            "        \"ALLOC_ODT\" = 0xD4, \"ALLOC_ODT_ENTRY\" = 0xD3 })*;",
            "    };",
            "  };",
            "  struct Daq {",
            "    enum { \"STATIC\" = 0, \"DYNAMIC\" = 1 };",
            "    uint;  /* MAX_DAQ */",
            "    uint;  /* MAX_EVENT_CHANNEL */",
            "    uchar;  /* MIN_DAQ */",
            "    enum { \"OPTIMISATION_TYPE_DEFAULT\" = 0 };",
            "    enum { \"ADDRESS_EXTENSION_FREE\" = 0 };",
            "    enum { \"IDENTIFICATION_FIELD_TYPE_ABSOLUTE\" = 0 };",
            "    enum { \"GRANULARITY_ODT_ENTRY_SIZE_DAQ_BYTE\" = 1, \"GRANULARITY_ODT_ENTRY_SIZE_DAQ_WORD\" = 2,",
            "      \"GRANULARITY_ODT_ENTRY_SIZE_DAQ_DWORD\" = 4, \"GRANULARITY_ODT_ENTRY_SIZE_DAQ_DLONG\" = 8 };",
            "    uchar;  /* MAX_ODT_ENTRY_SIZE_DAQ */",
            "    enum { \"NO_OVERLOAD_INDICATION\" = 0, \"OVERLOAD_INDICATION_PID\" = 1 };",
            "    taggedstruct {",
            "      \"PRESCALER_SUPPORTED\";",
            "      \"RESUME_SUPPORTED\";",
            "      block \"DAQ_MEMORY_CONSUMPTION\" struct {",
            "        ulong;  /* DAQ_MEMORY_LIMIT: the DAQ buffer [bytes] */",
            "        uint; uint; uint;  /* DAQ_SIZE, ODT_SIZE, ODT_ENTRY_SIZE [bytes], 0: not given */",
            "        uint; uint;  /* ODT_DAQ_BUFFER_ELEMENT_SIZE, ODT_STIM_BUFFER_ELEMENT_SIZE [bytes] */",
            "      };",
            "      block \"TIMESTAMP_SUPPORTED\" struct {",
            "        uint;  /* TIMESTAMP_TICKS */",
            "        enum { \"SIZE_BYTE\" = 1, \"SIZE_WORD\" = 2, \"SIZE_DWORD\" = 4 };",
            "        enum { \"UNIT_1NS\" = 0, \"UNIT_10NS\" = 1, \"UNIT_100NS\" = 2, \"UNIT_1US\" = 3, \"UNIT_10US\" = 4,",
            "          \"UNIT_100US\" = 5, \"UNIT_1MS\" = 6, \"UNIT_10MS\" = 7, \"UNIT_100MS\" = 8, \"UNIT_1S\" = 9 };",
            "      };",
            "      (block \"EVENT\" struct {",
            "        char[101];  /* name */",
            "        char[9];  /* short name */",
            "        uint;  /* channel number */",
            "        enum { \"DAQ\" = 1, \"STIM\" = 2, \"DAQ_STIM\" = 3 };",
            "        uchar;  /* MAX_DAQ_LIST */",
            "        uchar;  /* TIME_CYCLE */",
            "        uchar;  /* TIME_UNIT */",
            "        uchar;  /* PRIORITY */",
            "      })*;",
            "    };",
            "  };",
            "  taggedstruct Common_Parameters {",
            "    block \"PROTOCOL_LAYER\" struct Protocol_Layer;",
            "    block \"DAQ\" struct Daq;",
            "  };",
            "  struct TCP_IP_Parameters {",
            "    uint;  /* XCP on TCP/IP version */",
            "    uint;  /* port */",
            "    taggedunion { \"HOST_NAME\" char[256]; \"ADDRESS\" char[15]; };",
            "    taggedstruct Common_Parameters;",
            "  };",
            "  block \"IF_DATA\" taggedunion if_data {",
            "    \"XCP\" struct {",
            "      taggedstruct Common_Parameters;",
            "      taggedstruct {",
            "        (block \"XCP_ON_TCP_IP\" struct TCP_IP_Parameters)*;",
            "      };",
            "    };",
            "  };",
            "/end A2ML");

        /// <summary>
        /// Only the reference is kept; the configuration is read again on every GetSection call,
        /// and no section text is cached.
        /// </summary>
        private readonly IXcpConfiguration configuration;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the sections of an XCP service.
        /// </summary>
        /// <param name="configuration">The configuration of the XCP service.</param>
        public XcpVariableSections(IXcpConfiguration configuration)
        {
            this.configuration = configuration;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the text of a section: the A2ML, the interface data, or none (memory segments), and none if the service
        /// is left out of the build.
        /// </summary>
        /// <param name="section">The section the A2L writer asks for.</param>
        /// <returns>The text of the section, or an empty string.</returns>
        public string GetSection(CustomVariableSection section)
        {
            // This check comes before the switch, so a disabled service yields empty text for
            // every section, the A2ML declaration included.
            if (this.configuration.DSXCP_SERVICE_DISABLED)
            {
                return string.Empty;
            }

            // GetSection is called once per section, and the text is rebuilt each time.
            switch (section)
            {
                case CustomVariableSection.A2Ml:
                    return A2Ml;

                case CustomVariableSection.IfDataXcp:
                    return this.GetInterfaceData();

                // Any other section value gets an empty string, so this class adds text only to
                // the A2ML and IfDataXcp sections.
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes the interface data: an XCP_ON_TCP_IP block for each service instance.
        /// </summary>
        private string GetInterfaceData()
        {
            // Each call starts a new builder, so repeated calls return equal but separate strings.
            var text = new StringBuilder();
            text.Append("/begin IF_DATA XCP\r\n");
            // The instances are written in order, first then second, and null ones are skipped. If
            // both are null, the result is just the IF_DATA begin and end lines with nothing in
            // between.
            foreach (IXcpServiceInstance service in new[] { this.configuration.FirstService, this.configuration.SecondService }.Where(service => service != null))
            {
                text.Append("  /begin XCP_ON_TCP_IP\r\n");
                // The same version constant fills the first uint of TCP_IP_Parameters. The port
                // must follow it, as the A2ML declares.
                Line(text, 4, XcpVersion, "XCP on TCP/IP version");
                Line(text, 4, service.TcpPort.ToString(CultureInfo.InvariantCulture), "port");
                // An explicit address wins. The localhost host name is used only in
                // software-in-the-loop mode and only when no address is set. If neither applies,
                // the block goes straight from the port to the protocol layer.
                if (!string.IsNullOrEmpty(service.IpAddress))
                {
                    Line(text, 4, "ADDRESS \"" + service.IpAddress + "\"", null);
                }
                else if (this.configuration.SoftwareInTheLoopMode)
                {
                    Line(text, 4, "HOST_NAME \"localhost\"", "the VPU runs on the simulating PC");
                }

                // The protocol layer and DAQ blocks come after the port and the address, as
                // TCP_IP_Parameters lists its fields.
                this.AppendProtocolLayer(text, service);
                this.AppendDaq(text, service);
                text.Append("  /end XCP_ON_TCP_IP\r\n");
            }

            // Unlike the lines Line writes, this closing line gets no trailing CRLF.
            text.Append("/end IF_DATA");
            return text.ToString();
        }

        /// <summary>
        /// Writes the protocol layer of a service instance: versions, timeouts, packet sizes, byte order and the
        /// optional commands the configuration enables.
        /// </summary>
        private void AppendProtocolLayer(StringBuilder text, IXcpServiceInstance service)
        {
            text.Append("    /begin PROTOCOL_LAYER\r\n");
            Line(text, 6, XcpVersion, "XCP protocol layer version");
            // This writes the same timeout seven times: "2000 2000 2000 2000 2000 2000 2000".
            Line(text, 6, string.Join(" ", Enumerable.Repeat(CommandTimeout.ToString(CultureInfo.InvariantCulture), 7)), "T1 .. T7 [ms]");
            // The A2ML declares MAX_CTO as uchar, so the value has to lie in 0 to 255. MAX_DTO
            // below is a uint.
            Line(text, 6, service.XCP_ETH_MAX_CTO.ToString(CultureInfo.InvariantCulture), "MAX_CTO");
            Line(text, 6, service.XCP_ETH_MAX_DTO.ToString(CultureInfo.InvariantCulture), "MAX_DTO");
            // The enum member's name is written as the keyword, so it has to match
            // BYTE_ORDER_MSB_LAST or BYTE_ORDER_MSB_FIRST in the A2ML. Renaming those enum members
            // would change the output.
            Line(text, 6, this.configuration.ASAP2_BYTE_ORDER.ToString(), null);
            // Byte granularity is always declared, whatever the configuration says.
            Line(text, 6, "ADDRESS_GRANULARITY_BYTE", null);
            // Each enabled command gets its own OPTIONAL_CMD line, in the order
            // GetOptionalCommands adds them.
            foreach (string command in this.GetOptionalCommands(service))
            {
                Line(text, 6, "OPTIONAL_CMD " + command, null);
            }

            text.Append("    /end PROTOCOL_LAYER\r\n");
        }

        /// <summary>
        /// Writes the DAQ processor of a service instance: its configuration type, the DAQ lists and event channels, the
        /// ODT entries, the DAQ buffer as memory limit (with the DTO sizes as buffer elements), the time stamps and the
        /// events.
        /// </summary>
        private void AppendDaq(StringBuilder text, IXcpServiceInstance service)
        {
            text.Append("    /begin DAQ\r\n");
            // This string is written as it is, so it has to be STATIC or DYNAMIC to fit the Daq
            // struct's first enum.
            Line(text, 6, service.ASAP2_DAQ_CONFIG_TYPE, null);
            // MAX_DAQ and the next few values come from the service configuration, not from the
            // instance. Both instances therefore get the same values.
            Line(text, 6, this.configuration.TOTAL_NUMBER_OF_MAX_DAQ.ToString(CultureInfo.InvariantCulture), "MAX_DAQ");
            Line(text, 6, this.configuration.XCP_MAX_EVENT_CHANNEL.ToString(CultureInfo.InvariantCulture), "MAX_EVENT_CHANNEL");
            // A MIN_DAQ of 0 declares no predefined DAQ lists.
            Line(text, 6, "0", "MIN_DAQ");
            Line(text, 6, "OPTIMISATION_TYPE_DEFAULT", null);
            Line(text, 6, "ADDRESS_EXTENSION_FREE", null);
            Line(text, 6, "IDENTIFICATION_FIELD_TYPE_ABSOLUTE", null);
            // As with the byte order, the enum name itself becomes the
            // GRANULARITY_ODT_ENTRY_SIZE_DAQ_* keyword.
            Line(text, 6, this.configuration.ASAP2_GRANULARITY_ODT_ENTRY_SIZE_DAQ.ToString(), null);
            Line(text, 6, this.configuration.XCP_MAX_ODT_ENTRY_SIZE_DAQ.ToString(CultureInfo.InvariantCulture), "MAX_ODT_ENTRY_SIZE_DAQ");
            // The flag picks one of the two overload enum names.
            Line(text, 6, this.configuration.XCP_OVERLOAD_INDICATION ? "OVERLOAD_INDICATION_PID" : "NO_OVERLOAD_INDICATION", null);
            // The PRESCALER_SUPPORTED and RESUME_SUPPORTED tags appear only when enabled. Leaving
            // a tag out of a taggedstruct declares the feature unsupported.
            if (this.configuration.XCP_PRESCALER_SUPPORTED)
            {
                Line(text, 6, "PRESCALER_SUPPORTED", null);
            }

            if (this.configuration.XCP_RESUME_MODE)
            {
                Line(text, 6, "RESUME_SUPPORTED", null);
            }

            // The DTO size is also used as the DAQ buffer element size, and as the STIM buffer
            // element size only when STIM is supported. For example, a buffer of 65536 and a DTO
            // of 1400 without STIM give "/begin DAQ_MEMORY_CONSUMPTION 65536 0 0 0 1400 0 /end
            // DAQ_MEMORY_CONSUMPTION".
            string dtoSize = service.XCP_ETH_MAX_DTO.ToString(CultureInfo.InvariantCulture);
            Line(text, 6, string.Format(
                CultureInfo.InvariantCulture,
                "/begin DAQ_MEMORY_CONSUMPTION {0} 0 0 0 {1} {2} /end DAQ_MEMORY_CONSUMPTION",
                service.XCP_DAQ_BUFFER_SIZE,
                dtoSize,
                this.configuration.XCP_RESOURCE_SUPPORTED_STIM ? dtoSize : "0"), "DAQ buffer [bytes]");
            // The whole TIMESTAMP_SUPPORTED block is left out when time stamps are off. When it is
            // written, the size and unit values have to format as the SIZE_* and UNIT_* names the
            // A2ML declares.
            if (this.configuration.XCP_TIMESTAMP_SUPPORTED)
            {
                Line(text, 6, string.Format(
                    CultureInfo.InvariantCulture,
                    "/begin TIMESTAMP_SUPPORTED {0} {1} {2} /end TIMESTAMP_SUPPORTED",
                    this.configuration.XCP_TIMESTAMP_TICKS,
                    this.configuration.ASAP2_TIMESTAMP_SIZE,
                    this.configuration.ASAP2_TIMESTAMP_UNIT), null);
            }

            // Event channels come from the configuration, so every service instance lists the same
            // events. The A2ML limits names to char[101] and short names to char[9]. The
            // DAQ_LIST_TYPE is the same for every channel.
            foreach (IXcpEventChannel channel in this.configuration.EventChannels)
            {
                // The time unit is cast to int because the A2ML declares TIME_UNIT as a plain
                // uchar, not as an enum name.
                Line(text, 6, string.Format(
                    CultureInfo.InvariantCulture,
                    "/begin EVENT \"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7} /end EVENT",
                    channel.Asap2Name,
                    channel.Asap2ShortName,
                    channel.Number,
                    this.configuration.DAQ_LIST_TYPE,
                    channel.MaxDaq,
                    channel.TimeCycle,
                    (int)channel.TimeUnit,
                    channel.Priority), null);
            }

            text.Append("    /end DAQ\r\n");
        }

        /// <summary>
        /// Gets the optional commands the configuration of the service and of the service instance enable.
        /// </summary>
        private IEnumerable<string> GetOptionalCommands(IXcpServiceInstance service)
        {
            // The order of the Add calls sets the order of the OPTIONAL_CMD lines.
            var commands = new List<string>();
            Add(commands, this.configuration.XCP_INFO_COMMANDS_STD, "GET_COMM_MODE_INFO");
            Add(commands, this.configuration.XCP_SLAVE_IDENTIFICATION, "GET_ID");
            Add(commands, this.configuration.XCP_CAL_PAGE_FREEZING, "SET_REQUEST");
            // One flag can enable several commands. Resource protection brings both seed and
            // unlock.
            Add(commands, this.configuration.XCP_RESOURCE_PROTECTION, "GET_SEED", "UNLOCK");
            // DOWNLOAD depends on the calibration/paging resource. DOWNLOAD_NEXT depends
            // separately on master block mode, below.
            Add(commands, this.configuration.XCP_RESOURCE_SUPPORTED_CAL_PAG, "SET_MTA", "UPLOAD", "SHORT_UPLOAD", "DOWNLOAD");
            Add(commands, this.configuration.XCP_CHECKSUM_CALCULATION, "BUILD_CHECKSUM");
            Add(commands, this.configuration.XCP_TRANSPORT_LAYER_COMMANDS, "TRANSPORT_LAYER_CMD");
            Add(commands, this.configuration.XCP_MASTER_BLOCK_MODE, "DOWNLOAD_NEXT");
            Add(commands, this.configuration.XCP_BIT_MODIFICATION, "MODIFY_BITS");
            Add(commands, this.configuration.XCP_CAL_PAGE_SWITCHING, "SET_CAL_PAGE", "GET_CAL_PAGE");
            Add(commands, this.configuration.XCP_INFO_COMMANDS_CAL_PAG, "GET_PAG_PROCESSOR_INFO", "GET_SEGMENT_INFO", "GET_PAGE_INFO");
            Add(commands, this.configuration.XCP_CAL_PAGE_COPYING, "COPY_CAL_PAGE");
            Add(commands, this.configuration.XCP_INFO_COMMANDS_DAQ, "GET_DAQ_PROCESSOR_INFO", "GET_DAQ_RESOLUTION_INFO", "GET_DAQ_LIST_INFO", "GET_DAQ_EVENT_INFO");
            // The allocation commands need both DAQ resource support and a dynamic DAQ
            // configuration in this instance. A static instance gets none of them, so the two
            // instances can list different commands.
            Add(commands, this.configuration.XCP_RESOURCE_SUPPORTED_DAQ && service.XCP_DAQ_CONFIG_TYPE_DYNAMIC, "FREE_DAQ", "ALLOC_DAQ", "ALLOC_ODT", "ALLOC_ODT_ENTRY");
            // Distinct drops any command enabled by more than one flag and keeps its first
            // position.
            return commands.Distinct();
        }

        /// <summary>
        /// The command names are added only when the flag is set. The params array lets one call
        /// add a whole group.
        /// </summary>
        private static void Add(List<string> commands, bool enabled, params string[] enabledCommands)
        {
            if (enabled)
            {
                commands.AddRange(enabledCommands);
            }
        }

        private static void Line(StringBuilder text, int indent, string value, string comment)
        {
            text.Append(' ', indent).Append(value);
            if (comment != null)
            {
                text.Append("  /* ").Append(comment).Append(" */");
            }

            // CRLF matches the line separator used in the A2Ml constant, so both sections end
            // their lines the same way.
            text.Append("\r\n");
        }

        #endregion
    }
}
