namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// How a base data type is laid out on a target.
    /// </summary>
    public interface ITargetBaseType
    {
        /// <summary>Gets the base type.</summary>
        BaseType Type { get; }

        /// <summary>Gets the size of the type in bits.</summary>
        uint NumberOfBits { get; }

        /// <summary>Gets the alignment of the type.</summary>
        Alignment Alignment { get; }

        /// <summary>Gets the byte order of the type.</summary>
        ByteOrder ByteOrder { get; }
    }
}
