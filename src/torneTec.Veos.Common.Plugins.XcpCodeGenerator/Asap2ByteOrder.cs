namespace torneTec.Veos.Common.Plugins.XcpCodeGenerator
{
    /// <summary>
    /// The byte order of the XCP packets as the ASAP2 (A2L) keyword writes it; the counterpart of
    /// <see cref="XcpByteOrder"/>.
    /// </summary>
    public enum Asap2ByteOrder
    {
        /// <summary>Intel byte order (least significant byte first).</summary>
        BYTE_ORDER_MSB_LAST,

        /// <summary>Motorola byte order (most significant byte first).</summary>
        BYTE_ORDER_MSB_FIRST,
    }
}
