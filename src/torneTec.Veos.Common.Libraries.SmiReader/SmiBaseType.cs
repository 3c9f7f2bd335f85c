namespace torneTec.Veos.Common.Libraries.SmiReader
{
    /// <summary>
    /// The C base type of the variable behind a port of an SMI model.
    /// </summary>
    public enum SmiBaseType
    {
        /// <summary>Boolean.</summary>
        Boolean,

        /// <summary>32 bit floating point.</summary>
        Float,

        /// <summary>64 bit floating point.</summary>
        Double,

        /// <summary>Signed 8 bit integer.</summary>
        Int8,

        /// <summary>Signed 16 bit integer.</summary>
        Int16,

        /// <summary>Signed 32 bit integer.</summary>
        Int32,

        /// <summary>Unsigned 8 bit integer.</summary>
        UInt8,

        /// <summary>Unsigned 16 bit integer.</summary>
        UInt16,

        /// <summary>Unsigned 32 bit integer.</summary>
        UInt32,
    }
}
