namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The alignment of a data type on a target; the value is the alignment in bytes.
    /// </summary>
    public enum Alignment
    {
        /// <summary>No alignment given (a structure takes the alignment of its largest member).</summary>
        None = 0,

        /// <summary>Aligned to 1 byte.</summary>
        Byte = 1,

        /// <summary>Aligned to 2 bytes.</summary>
        Word = 2,

        /// <summary>Aligned to 4 bytes.</summary>
        DWord = 4,

        /// <summary>Aligned to 8 bytes.</summary>
        QWord = 8,
    }
}
