using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The transmission mode of an I-PDU.
    /// </summary>
    [Description("The transmission mode of an I-PDU.")]
    public enum EnumComTxModeMode
    {
        DIRECT = 0,

        MIXED = 1,

        NONE = 2,

        PERIODIC = 3,
    }
}
