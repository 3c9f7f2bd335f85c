using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// Whether writing a signal can trigger the transmission of its I-PDU.
    /// </summary>
    [Description("Whether writing a signal can trigger the transmission of its I-PDU.")]
    public enum EnumComTransferProperty
    {
        PENDING = 0,

        TRIGGERED = 1,

        TRIGGERED_ON_CHANGE = 2,

        TRIGGERED_WITHOUT_REPETITION = 3,

        TRIGGERED_ON_CHANGE_WITHOUT_REPETITION = 4,
    }
}
