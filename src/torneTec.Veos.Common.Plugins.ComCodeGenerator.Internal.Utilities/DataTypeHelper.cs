/*
 * Static helpers that turn COM signal definitions into C type references, bit and byte sizes,
 * literal text and bit positions for the code generator. Each method is a pure calculation on its
 * arguments, and none of them keeps state.
 */
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView;
using System;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities
{
    internal static class DataTypeHelper
    {
        public static CCodeTypeReference GetDataType(IComBasicSignal signal)
        {
            // Signal groups are checked first and typed by their identifier plus "Type"; otherwise
            // a group would fall through to the checks on its own Type value.
            if (signal is ComSignalGroup)
            {
                return new CCodeTypeReference(signal.Identifier + "Type");
            }

            // UINT8_N defers to CCodeBaseType.GetLeast with BitSize and a flag that is set when
            // InitValue is negative; every other type uses its lowercase enum name, e.g. UINT16
            // becomes uint16.
            if (signal.Type == EnumComSignalType.UINT8_N)
            {
                return CCodeBaseType.GetLeast((int)signal.BitSize, signal.InitValue < 0);
            }

            return new CCodeTypeReference(Enum.GetName(typeof(EnumComSignalType), signal.Type).ToLowerInvariant());
        }

        public static int GetLeastSize(ComBasicSignal signal)
        {
            switch (signal.Type)
            {
                case EnumComSignalType.BOOLEAN:
                case EnumComSignalType.UINT8:
                case EnumComSignalType.SINT8:
                    return 8;

                case EnumComSignalType.UINT16:
                case EnumComSignalType.SINT16:
                    return 16;

                case EnumComSignalType.UINT32:
                case EnumComSignalType.SINT32:
                    return 32;

                // Other types take 8 bits per byte of Length, so a null Length yields 0.
                default:
                    return (int)(8 * signal.Length.GetValueOrDefault());
            }
        }

        public static long GetByteCount(IComBasicSignal signal)
        {
            // ?? binds looser than +, so an explicit Length wins; otherwise BitSize is rounded up
            // to whole bytes, e.g. 12 bits gives 1 + 1 = 2.
            return signal.Length ?? signal.BitSize / 8 + (signal.BitSize % 8 == 0 ? 0 : 1);
        }

        public static string UIntToString(long number)
        {
            // Values below int.MaxValue print plainly, while int.MaxValue and above get a u
            // suffix, e.g. 4294967295u.
            if (number < int.MaxValue)
            {
                return number.ToString();
            }
            else
            {
                return number + "u";
            }
        }

        public static long CorrectStartBitPosition(long positionToBeCorrected, long elementLength)
        {
            // Keeps the byte base, mirrors the bit index inside the byte (b becomes 7 - b), then
            // steps back elementLength - 1 bits; e.g. position 10 with length 4 gives 8 + 5 - 4 +
            // 1 = 10.
            return positionToBeCorrected - (positionToBeCorrected % 8) + (8 - ((positionToBeCorrected % 8) + 1)) - elementLength + 1;
        }
    }
}
