using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The AUTOSAR type of a signal.
    /// </summary>
    [Description("The AUTOSAR type of a signal.")]
    public enum EnumComSignalType
    {
        BOOLEAN = 0,

        SINT8 = 1,

        SINT16 = 2,

        SINT32 = 3,

        UINT8 = 4,

        UINT16 = 5,

        UINT32 = 6,

        UINT8_N = 7,
    }
}
