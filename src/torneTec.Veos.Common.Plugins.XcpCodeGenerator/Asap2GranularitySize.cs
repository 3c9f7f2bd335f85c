namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    /// <summary>
    /// The granularity of the ODT entry size of DAQ lists as the ASAP2 (A2L) keyword writes it; the counterpart of
    /// <see cref="XcpSize"/>.
    /// </summary>
    public enum Asap2GranularitySize
    {
        /// <summary>One byte.</summary>
        GRANULARITY_ODT_ENTRY_SIZE_DAQ_BYTE,

        /// <summary>Two bytes.</summary>
        GRANULARITY_ODT_ENTRY_SIZE_DAQ_WORD,

        /// <summary>Four bytes.</summary>
        GRANULARITY_ODT_ENTRY_SIZE_DAQ_DWORD,

        /// <summary>Eight bytes.</summary>
        GRANULARITY_ODT_ENTRY_SIZE_DAQ_DLONG,
    }
}
