namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    /// <summary>
    /// The unit of the DAQ time stamps as the ASAP2 (A2L) keyword writes it; the counterpart of
    /// <see cref="XcpTimestampUnit"/>.
    /// </summary>
    public enum Asap2TimestampUnit
    {
        /// <summary>One nanosecond.</summary>
        UNIT_1NS,

        /// <summary>Ten nanoseconds.</summary>
        UNIT_10NS,

        /// <summary>100 nanoseconds.</summary>
        UNIT_100NS,

        /// <summary>One microsecond.</summary>
        UNIT_1US,

        /// <summary>Ten microseconds.</summary>
        UNIT_10US,

        /// <summary>100 microseconds.</summary>
        UNIT_100US,

        /// <summary>One millisecond.</summary>
        UNIT_1MS,

        /// <summary>Ten milliseconds.</summary>
        UNIT_10MS,

        /// <summary>100 milliseconds.</summary>
        UNIT_100MS,

        /// <summary>One second.</summary>
        UNIT_1S,
    }
}
