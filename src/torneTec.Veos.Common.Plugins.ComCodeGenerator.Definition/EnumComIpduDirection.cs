using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// Whether an I-PDU is sent or received.
    /// </summary>
    [Description("Whether an I-PDU is sent or received.")]
    public enum EnumComIpduDirection
    {
        RECEIVE = 0,

        SEND = 1,
    }
}
