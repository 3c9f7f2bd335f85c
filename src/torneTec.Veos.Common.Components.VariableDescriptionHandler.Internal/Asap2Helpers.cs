/*
 * Produces the text pieces of an ASAP2 (ASAM MCD-2 MC) description for a variable descriptor.
 * These are an address placeholder carrying an AlignmentCalculator formula, minimum and maximum
 * value strings, data type, record layout and compu method names, printf-style display formats,
 * and identifiers rewritten to avoid reserved keywords and leading digits. The methods do not
 * depend on one another; they share the format string constants and the reserved keyword list.
 * Each type switch throws InvalidOperationException for any BaseType it does not list, such as
 * Struct.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
    using System;
    using System.Globalization;
    using System.Linq;

    using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
    using torneTec.Veos.Common.Libraries.VeosTypes;

    /// <summary>
    /// The static class that binds the VariableDescription for ASAP2
    /// </summary>
    internal static class Asap2Helpers
    {
        /// <summary>
        /// The integer format string
        /// </summary>
        internal const string IntegerFormatString = "{0:D}";

        /// <summary>
        /// The floating point format string
        /// </summary>
        internal const string FloatingPointFormatString = "{0:G}";

        /// <summary>
        /// The hexa decimal format string
        /// </summary>
        internal const string HexaDecimalFormatString = "0x{0:X}";

        /// <summary>
        /// The array of the ASAP2 reserved identifiers
        /// </summary>
        internal static readonly string[] Asap2ReservedIdentifiers =
        {
            "A2ML",
            "A2ML_VERSION",
            "ADDR_EPK",
            "ALIGNMENT_BYTE",
            "ALIGNMENT_FLOAT32_IEEE",
            "ALIGNMENT_FLOAT64_IEEE",
            "ALIGNMENT_INT",
            "ALIGNMENT_LONG",
            "ALIGNMENT_WORD",
            "ANNOTATION",
            "ANNOTATION_LABEL",
            "ANNOTATION_ORIGIN",
            "ANNOTATION_TEXT",
            "ARRAY_SIZE",
            "ASAP2_VERSION",
            "AXIS_DESCR",
            "AXIS_PTS",
            "AXIS_PTS_REF",
            "AXIS_PTS_X",
            "AXIS_PTS_Y",
            "AXIS_PTS_Z",
            "AXIS_PTS_4",
            "AXIS_PTS_5",
            "AXIS_RESCALE_X",
            "BIT_MASK",
            "BIT_OPERATION",
            "BYTE_ORDER",
            "CALIBRATION_ACCESS",
            "CALIBRATION_HANDLE",
            "CALIBRATION_HANDLE_TEXT",
            "CALIBRATION_METHOD",
            "CHARACTERISTIC",
            "COEFFS",
            "COEFFS_LINEAR",
            "COMPARISON_QUANTITY",
            "COMPU_METHOD",
            "COMPU_TAB",
            "COMPU_TAB_REF",
            "COMPU_VTAB",
            "COMPU_VTAB_RANGE",
            "CPU_TYPE",
            "CURVE_AXIS_REF",
            "CUSTOMER",
            "CUSTOMER_NO",
            "DATA_SIZE",
            "DEF_CHARACTERISTIC",
            "DEFAULT_VALUE",
            "DEFAULT_VALUE_NUMERIC",
            "DEPENDENT_CHARACTERISTIC",
            "DEPOSIT",
            "DISCRETE",
            "DISPLAY_IDENTIFIER",
            "DIST_OP_X",
            "DIST_OP_Y",
            "DIST_OP_Z",
            "DIST_OP_4",
            "DIST_OP_5",
            "ECU",
            "ECU_ADDRESS",
            "ECU_ADDRESS_EXTENSION",
            "ECU_CALIBRATION_OFFSET",
            "EPK",
            "ERROR_MASK",
            "EXTENDED_LIMITS",
            "FIX_AXIS_PAR",
            "FIX_AXIS_PAR_DIST",
            "FIX_AXIS_PAR_LIST",
            "FIX_NO_AXIS_PTS_X",
            "FIX_NO_AXIS_PTS_Y",
            "FIX_NO_AXIS_PTS_Z",
            "FIX_NO_AXIS_PTS_4",
            "FIX_NO_AXIS_PTS_5",
            "FNC_VALUES",
            "FORMAT",
            "FORMULA",
            "FORMULA_INV",
            "FRAME",
            "FRAME_MEASUREMENT",
            "FUNCTION",
            "FUNCTION_LIST",
            "FUNCTION_VERSION",
            "GROUP",
            "GUARD_RAILS",
            "HEADER",
            "IDENTIFICATION",
            "IF_DATA",
            "IN_MEASUREMENT",
            "LAYOUT",
            "LEFT_SHIFT",
            "LOC_MEASUREMENT",
            "MAP_LIST",
            "MATRIX_DIM",
            "MAX_GRAD",
            "MAX_REFRESH",
            "MEASUREMENT",
            "MEMORY_LAYOUT",
            "MEMORY_SEGMENT",
            "MOD_COMMON",
            "MOD_PAR",
            "MODULE",
            "MONOTONY",
            "NO_AXIS_PTS_X",
            "NO_AXIS_PTS_Y",
            "NO_AXIS_PTS_Z",
            "NO_AXIS_PTS_4",
            "NO_AXIS_PTS_5",
            "NO_OF_INTERFACES",
            "NO_RESCALE_X",
            "NUMBER",
            "OFFSET_X",
            "OFFSET_Y",
            "OFFSET_Z",
            "OFFSET_4",
            "OFFSET_5",
            "OUT_MEASUREMENT",
            "PHONE_NO",
            "PHYS_UNIT",
            "PROJECT",
            "PROJECT_NO",
            "READ_ONLY",
            "READ_WRITE",
            "RECORD_LAYOUT",
            "REF_CHARACTERISTIC",
            "REF_GROUP",
            "REF_MEASUREMENT",
            "REF_MEMORY_SEGMENT",
            "REF_UNIT",
            "RESERVED",
            "RIGHT_SHIFT",
            "RIP_ADDR_W",
            "RIP_ADDR_X",
            "RIP_ADDR_Y",
            "RIP_ADDR_Z",
            "RIP_ADDR_4",
            "RIP_ADDR_5",
            "ROOT",
            "SHIFT_OP_X",
            "SHIFT_OP_Y",
            "SHIFT_OP_Z",
            "SHIFT_OP_4",
            "SHIFT_OP_5",
            "SIGN_EXTEND",
            "SI_EXPONENTS",
            "SRC_ADDR_X",
            "SRC_ADDR_Y",
            "SRC_ADDR_Z",
            "SRC_ADDR_4",
            "SRC_ADDR_5",
            "STATIC_RECORD_LAYOUT",
            "STATUS_STRING_REF",
            "STEP_SIZE",
            "SUB_FUNCTION",
            "SUB_GROUP",
            "SUPPLIER",
            "SYMBOL_LINK",
            "SYSTEM_CONSTANT",
            "UNIT",
            "UNIT_CONVERSION",
            "USER",
            "USER_RIGHTS",
            "VAR_ADDRESS",
            "VAR_CHARACTERISTIC",
            "VAR_CRITERION",
            "VAR_FORBIDDEN_COMB",
            "VAR_MEASUREMENT",
            "VAR_NAMING",
            "VAR_SELECTION_CHARACTERISTIC",
            "VAR_SEPARATOR",
            "VARIANT_CODING",
            "VERSION",
            "VIRTUAL",
            "VIRTUAL_CHARACTERISTIC"
        };

        /// <summary>
        /// Gets the address place holder of the given variableDescriptor
        /// </summary>
        /// <param name="variableDescriptor">The variableDescriptor, which need the address place holder</param>
        /// <returns>The address place holder</returns>
        internal static string GetAddressPlaceHolder(IVariableDescriptor variableDescriptor)
        {
            return string.Format("0x0000 /* @MemoryAddress@{0}@ */", AlignmentCalculator.GenerateFormula(variableDescriptor.SymbolName, variableDescriptor.Offset));
        }

        /// <summary>
        /// Gets the minimum value of the given data type as string
        /// </summary>
        /// <param name="baseType">The data type, which need the minimum value</param>
        /// <returns>The minimum value as string</returns>
        internal static string GetMinimumDataTypeValueAsString(BaseType baseType)
        {
            // Invariant culture keeps the minus sign and digits independent of the machine locale.
            // Integer types use D, so Short gives -32768. Float and Double use G, which prints
            // these extremes in exponent notation. UByte and Byte both give 0.
            switch (baseType)
            {
                case BaseType.UByte:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, byte.MinValue);
                case BaseType.Float:
                    return string.Format(CultureInfo.InvariantCulture, FloatingPointFormatString, float.MinValue);
                case BaseType.Double:
                    return string.Format(CultureInfo.InvariantCulture, FloatingPointFormatString, double.MinValue);
                case BaseType.SByte:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, sbyte.MinValue);
                case BaseType.Short:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, short.MinValue);
                case BaseType.Int:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, int.MinValue);
                case BaseType.Byte:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, byte.MinValue);
                case BaseType.UShort:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, ushort.MinValue);
                case BaseType.UInt:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, uint.MinValue);
                default:
                    // Enum.GetName returns null for a value the enum does not define, and the
                    // message then shows empty quotes.
                    throw new InvalidOperationException(string.Format("Type '{0}' is not supported.", Enum.GetName(typeof(BaseType), baseType)));
            }
        }

        /// <summary>
        /// Gets the maximum value of the given data type
        /// </summary>
        /// <param name="baseType">The data type</param>
        /// <returns>The maximum value as string</returns>
        internal static string GetMaximumDataTypeValueAsString(BaseType baseType)
        {
            switch (baseType)
            {
                case BaseType.UByte:
                    // UByte, which AlignmentCalculator's TypeDict uses for BOOL, gets a maximum of
                    // 1, while Byte below gets 255.
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, 1);
                case BaseType.Float:
                    return string.Format(CultureInfo.InvariantCulture, FloatingPointFormatString, float.MaxValue);
                case BaseType.Double:
                    return string.Format(CultureInfo.InvariantCulture, FloatingPointFormatString, double.MaxValue);
                case BaseType.SByte:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, sbyte.MaxValue);
                case BaseType.Short:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, short.MaxValue);
                case BaseType.Int:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, int.MaxValue);
                case BaseType.Byte:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, byte.MaxValue);
                case BaseType.UShort:
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, ushort.MaxValue);
                case BaseType.UInt:
                    // Under D, uint.MaxValue prints as 4294967295.
                    return string.Format(CultureInfo.InvariantCulture, IntegerFormatString, uint.MaxValue);
                default:
                    throw new InvalidOperationException(string.Format("Type '{0}' is not supported.", Enum.GetName(typeof(BaseType), baseType)));
            }
        }

        /// <summary>
        /// Gets the name of the given data type 
        /// </summary>
        /// <param name="baseType">The data type</param>
        /// <returns>The name of the data type</returns>
        internal static string GetDataTypeName(BaseType baseType)
        {
            // Names are ASAP2 data type keywords: 8-bit types map to BYTE, 16-bit to WORD and
            // 32-bit integers to LONG, with U or S for signedness. Both UByte and Byte give UBYTE.
            switch (baseType)
            {
                case BaseType.UByte:
                    return "UBYTE";
                case BaseType.Float:
                    return "FLOAT32_IEEE";
                case BaseType.Double:
                    return "FLOAT64_IEEE";
                case BaseType.SByte:
                    return "SBYTE";
                case BaseType.Short:
                    return "SWORD";
                case BaseType.Int:
                    return "SLONG";
                case BaseType.Byte:
                    return "UBYTE";
                case BaseType.UShort:
                    return "UWORD";
                case BaseType.UInt:
                    return "ULONG";
                default:
                    throw new InvalidOperationException(string.Format("Type '{0}' is not supported.", Enum.GetName(typeof(BaseType), baseType)));
            }
        }

        /// <summary>
        /// Gets the name of the record layout
        /// </summary>
        /// <param name="variableDescriptor">The variable descriptor</param>
        /// <returns>The name of the record layout</returns>
        internal static string GetRecordLayoutName(IVariableDescriptor variableDescriptor)
        {
            // Prefixes the ASAP2 type name, so Float gives 'Scalar_FLOAT32_IEEE'. UByte and Byte
            // share 'Scalar_UBYTE', and unsupported types throw from GetDataTypeName.
            return string.Format("Scalar_{0}", GetDataTypeName(variableDescriptor.DataType));
        }

        /// <summary>
        /// Gets the name of the comput method
        /// </summary>
        /// <param name="variableDescriptor">The variable descriptor</param>
        /// <returns>The name of the comput method</returns>
        internal static string GetCompuMethodName(IVariableDescriptor variableDescriptor)
        {
            // Uses the symbol name as it is, so 'Speed' gives 'CM_Speed'; the name is not passed
            // through MakeIdentifierValid here.
            return string.Format("CM_{0}", variableDescriptor.SymbolName);
        }

        /// <summary>
        /// Gets the format string of the variable descriptor
        /// </summary>
        /// <param name="variableDescriptor">The variable descriptor</param>
        /// <returns>The format string</returns>
        internal static string GetFormatString(IVariableDescriptor variableDescriptor)
        {
            // C printf conversions for display: signed integers use %d, unsigned ones including
            // UByte use %u, and floating types use %g.
            switch (variableDescriptor.DataType)
            {
                case BaseType.SByte:
                case BaseType.Short:
                case BaseType.Int:
                    return "%d";
                case BaseType.UByte:
                case BaseType.Byte:
                case BaseType.UShort:
                case BaseType.UInt:
                    return "%u";
                case BaseType.Float:
                case BaseType.Double:
                    return "%g";
                default:
                    // ToString gives the enum member name, or the number for an undefined value.
                    throw new InvalidOperationException(string.Format("Type '{0}' is not supported.", variableDescriptor.DataType.ToString()));
            }
        }

        /// <summary>
        /// Generates an valid ASAM MCD-2 MC Identifier form a name. 
        /// </summary>
        /// <param name="maybeInvalidIdentifier">The name from which the identifier should be generated</param>
        /// <returns>The generated identifier</returns>
        internal static string MakeIdentifierValid(string maybeInvalidIdentifier)
        {
            // Null is treated as empty. An empty or whitespace-only name throws
            // VariableDescriptionHandlerException and produces no identifier.
            string identifier = (maybeInvalidIdentifier ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new VariableDescriptionHandlerException("Identifier is empty");
            }

            // Only spaces become underscores, and other characters pass through, so ' max speed '
            // becomes 'max_speed'.
            identifier = identifier.Trim().Replace(' ', '_');

            // The lookup is exact and case-sensitive, so 'UNIT' becomes 'IDENT_UNIT' while 'Unit'
            // is kept.
            if (Asap2ReservedIdentifiers.Contains(identifier))
            {
                identifier = "IDENT_" + identifier;
            }

            // This check runs after the keyword prefix. A name starting with a digit gets N_, so
            // '2nd gear' becomes 'N_2nd_gear'. identifier[0] always exists here because empty
            // input threw above.
            if (char.IsDigit(identifier[0]))
            {
                identifier = "N_" + identifier;
            }

            return identifier;
        }
    }
}
