namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The base data types of variables on a target. The parts of the application spell the same type in several ways;
    /// those spellings are aliases of one value.
    /// </summary>
    public enum BaseType
    {
        /// <summary>A boolean of 8 bits.</summary>
        Boolean = 1,

        /// <summary>A boolean of 8 bits.</summary>
        Bool = Boolean,

        /// <summary>A boolean of 8 bits.</summary>
        BOOL = Boolean,

        /// <summary>A boolean of 8 bits.</summary>
        UBool8 = Boolean,

        /// <summary>An unsigned byte used as boolean.</summary>
        UByte = Boolean,

        /// <summary>A signed integer of 8 bits.</summary>
        Int8 = 2,

        /// <summary>A signed integer of 8 bits.</summary>
        SInt8 = Int8,

        /// <summary>A signed integer of 8 bits.</summary>
        INT8 = Int8,

        /// <summary>A signed integer of 8 bits.</summary>
        SByte = Int8,

        /// <summary>A signed integer of 16 bits.</summary>
        Int16 = 3,

        /// <summary>A signed integer of 16 bits.</summary>
        SInt16 = Int16,

        /// <summary>A signed integer of 16 bits.</summary>
        INT16 = Int16,

        /// <summary>A signed integer of 16 bits.</summary>
        Short = Int16,

        /// <summary>A signed integer of 32 bits.</summary>
        Int32 = 4,

        /// <summary>A signed integer of 32 bits.</summary>
        SInt32 = Int32,

        /// <summary>A signed integer of 32 bits.</summary>
        INT32 = Int32,

        /// <summary>A signed integer of 32 bits.</summary>
        Int = Int32,

        /// <summary>A signed integer of 64 bits.</summary>
        Int64 = 5,

        /// <summary>A signed integer of 64 bits.</summary>
        SInt64 = Int64,

        /// <summary>A signed integer of 64 bits.</summary>
        INT64 = Int64,

        /// <summary>An unsigned integer of 8 bits.</summary>
        UInt8 = 6,

        /// <summary>An unsigned integer of 8 bits.</summary>
        UINT8 = UInt8,

        /// <summary>An unsigned integer of 8 bits.</summary>
        Byte = UInt8,

        /// <summary>An unsigned integer of 16 bits.</summary>
        UInt16 = 7,

        /// <summary>An unsigned integer of 16 bits.</summary>
        UINT16 = UInt16,

        /// <summary>An unsigned integer of 16 bits.</summary>
        UShort = UInt16,

        /// <summary>An unsigned integer of 32 bits.</summary>
        UInt32 = 8,

        /// <summary>An unsigned integer of 32 bits.</summary>
        UINT32 = UInt32,

        /// <summary>An unsigned integer of 32 bits.</summary>
        UInt = UInt32,

        /// <summary>An unsigned integer of 64 bits.</summary>
        UInt64 = 9,

        /// <summary>An unsigned integer of 64 bits.</summary>
        UINT64 = UInt64,

        /// <summary>A floating-point number of 32 bits.</summary>
        Float = 10,

        /// <summary>A floating-point number of 32 bits.</summary>
        Single = Float,

        /// <summary>A floating-point number of 32 bits.</summary>
        SINGLE = Float,

        /// <summary>A floating-point number of 64 bits.</summary>
        Double = 11,

        /// <summary>A floating-point number of 64 bits.</summary>
        DOUBLE = Double,

        /// <summary>A structure.</summary>
        Struct = 12,

        /// <summary>A string of ASCII characters.</summary>
        ASCIIString = 13,

        /// <summary>A string of UTF-16 characters.</summary>
        UTF16String = 14,
    }
}
