using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// How a base data type is laid out on a target, as a Target Simulation Module configuration describes it.
    /// </summary>
    internal class TargetBaseType : ITargetBaseType
    {
        /// <summary>Gets or sets the base type.</summary>
        public BaseType Type { get; set; }

        /// <summary>Gets or sets the size in bits.</summary>
        public uint NumberOfBits { get; set; }

        /// <summary>Gets or sets the alignment.</summary>
        public Alignment Alignment { get; set; }

        /// <summary>Gets or sets the byte order.</summary>
        public ByteOrder ByteOrder { get; set; }
    }
}
