using System;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The basic C types, named as the AUTOSAR platform types of <c>Platform_Types.h</c>.
    /// </summary>
    public static class CCodeBaseType
    {
        #region Fields

        /// <summary>
        /// The type <c>boolean</c>.
        /// </summary>
        private static readonly CCodeTypeReference BooleanType = Create("boolean", "unsigned", "char", "Boolean value, TRUE or FALSE.");

        /// <summary>
        /// The type <c>uint8</c>.
        /// </summary>
        private static readonly CCodeTypeReference UInt8Type = Create("uint8", "unsigned", "char", "8 bit unsigned integer.");

        /// <summary>
        /// The type <c>uint16</c>.
        /// </summary>
        private static readonly CCodeTypeReference UInt16Type = Create("uint16", "unsigned", "short", "16 bit unsigned integer.");

        /// <summary>
        /// The type <c>uint32</c>.
        /// </summary>
        private static readonly CCodeTypeReference UInt32Type = Create("uint32", "unsigned", "int", "32 bit unsigned integer.");

        /// <summary>
        /// The type <c>uint64</c>.
        /// </summary>
        private static readonly CCodeTypeReference UInt64Type = Create("uint64", "unsigned", "long long", "64 bit unsigned integer.");

        /// <summary>
        /// The type <c>sint8</c>.
        /// </summary>
        private static readonly CCodeTypeReference SInt8Type = Create("sint8", "signed", "char", "8 bit signed integer.");

        /// <summary>
        /// The type <c>sint16</c>.
        /// </summary>
        private static readonly CCodeTypeReference SInt16Type = Create("sint16", "signed", "short", "16 bit signed integer.");

        /// <summary>
        /// The type <c>sint32</c>.
        /// </summary>
        private static readonly CCodeTypeReference SInt32Type = Create("sint32", "signed", "int", "32 bit signed integer.");

        /// <summary>
        /// The type <c>sint64</c>.
        /// </summary>
        private static readonly CCodeTypeReference SInt64Type = Create("sint64", "signed", "long long", "64 bit signed integer.");

        /// <summary>
        /// The type <c>float32</c>.
        /// </summary>
        private static readonly CCodeTypeReference Float32Type = Create("float32", null, "float", "32 bit floating point number.");

        /// <summary>
        /// The type <c>float64</c>.
        /// </summary>
        private static readonly CCodeTypeReference Float64Type = Create("float64", null, "double", "64 bit floating point number.");

        /// <summary>
        /// The type <c>void</c>.
        /// </summary>
        private static readonly CCodeTypeReference VoidType = new CCodeTypeReference("void");

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type <c>void</c>.
        /// </summary>
        public static CCodeTypeReference Void
        {
            get { return VoidType; }
        }

        /// <summary>
        /// Gets the type <c>boolean</c>.
        /// </summary>
        public static CCodeTypeReference Boolean
        {
            get { return BooleanType; }
        }

        /// <summary>
        /// Gets the type <c>uint8</c>.
        /// </summary>
        public static CCodeTypeReference UInt8
        {
            get { return UInt8Type; }
        }

        /// <summary>
        /// Gets the type <c>uint16</c>.
        /// </summary>
        public static CCodeTypeReference UInt16
        {
            get { return UInt16Type; }
        }

        /// <summary>
        /// Gets the type <c>uint32</c>.
        /// </summary>
        public static CCodeTypeReference UInt32
        {
            get { return UInt32Type; }
        }

        /// <summary>
        /// Gets the type <c>uint64</c>.
        /// </summary>
        public static CCodeTypeReference UInt64
        {
            get { return UInt64Type; }
        }

        /// <summary>
        /// Gets the type <c>sint8</c>.
        /// </summary>
        public static CCodeTypeReference SInt8
        {
            get { return SInt8Type; }
        }

        /// <summary>
        /// Gets the type <c>sint16</c>.
        /// </summary>
        public static CCodeTypeReference SInt16
        {
            get { return SInt16Type; }
        }

        /// <summary>
        /// Gets the type <c>sint32</c>.
        /// </summary>
        public static CCodeTypeReference SInt32
        {
            get { return SInt32Type; }
        }

        /// <summary>
        /// Gets the type <c>sint64</c>.
        /// </summary>
        public static CCodeTypeReference SInt64
        {
            get { return SInt64Type; }
        }

        /// <summary>
        /// Gets the type <c>float32</c>.
        /// </summary>
        public static CCodeTypeReference Float32
        {
            get { return Float32Type; }
        }

        /// <summary>
        /// Gets the type <c>float64</c>.
        /// </summary>
        public static CCodeTypeReference Float64
        {
            get { return Float64Type; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the smallest integer type that holds the given number of bits.
        /// </summary>
        /// <param name="bitSize">The number of bits (1 to 64).</param>
        /// <param name="isSigned">Whether the type is signed.</param>
        /// <returns>The type, e.g. <c>uint16</c> for 12 unsigned bits.</returns>
        public static CCodeTypeReference GetLeast(int bitSize, bool isSigned)
        {
            if (bitSize < 1 || bitSize > 64)
            {
                throw new ArgumentOutOfRangeException(nameof(bitSize), bitSize, "No C integer type holds this number of bits.");
            }

            if (bitSize <= 8)
            {
                return isSigned ? SInt8 : UInt8;
            }

            if (bitSize <= 16)
            {
                return isSigned ? SInt16 : UInt16;
            }

            if (bitSize <= 32)
            {
                return isSigned ? SInt32 : UInt32;
            }

            return isSigned ? SInt64 : UInt64;
        }

        /// <summary>
        /// Creates a platform type with its typedef.
        /// </summary>
        /// <param name="name">The platform type name.</param>
        /// <param name="prefix">The words before the base type.</param>
        /// <param name="baseType">The base type.</param>
        /// <param name="comment">The comment of the typedef.</param>
        /// <returns>The reference to the type.</returns>
        private static CCodeTypeReference Create(string name, string prefix, string baseType, string comment)
        {
            return new CCodeTypeReference(new CCodeTypeDeclarationStatement(name)
            {
                TypePrefix = prefix,
                BaseType = new CCodeTypeReference(baseType),
                Comment = comment
            });
        }

        #endregion
    }
}
