namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    /// <summary>
    /// The size of the DAQ time stamps as the ASAP2 (A2L) keyword writes it; the counterpart of <see cref="XcpSize"/>.
    /// </summary>
    public enum Asap2TimestampSize
    {
        /// <summary>One byte.</summary>
        SIZE_BYTE,

        /// <summary>Two bytes.</summary>
        SIZE_WORD,

        /// <summary>Four bytes.</summary>
        SIZE_DWORD,
    }
}
