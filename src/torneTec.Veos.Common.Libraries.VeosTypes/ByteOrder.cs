namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The byte order of a target.
    /// </summary>
    public enum ByteOrder
    {
        /// <summary>The least significant byte comes first (little endian).</summary>
        MsbLast,

        /// <summary>The most significant byte comes first (big endian).</summary>
        MsbFirst,
    }
}
