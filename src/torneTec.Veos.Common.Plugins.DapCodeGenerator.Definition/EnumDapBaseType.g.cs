using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    /// <summary>
    /// Base type of the accessed value (boolean, uint8/16/32, sint8/16/32, float32/64). Fixed-point signals are
    /// converted to float64.
    /// </summary>
    [Description("Base type of the accessed value (boolean, uint8/16/32, sint8/16/32, float32/64). Fixed-point signals are converted to float64.")]
    public enum EnumDapBaseType
    {
        @boolean = 0,

        uint8 = 1,

        uint16 = 2,

        uint32 = 3,

        sint8 = 4,

        sint16 = 5,

        sint32 = 6,

        float32 = 7,

        float64 = 8
    }
}
