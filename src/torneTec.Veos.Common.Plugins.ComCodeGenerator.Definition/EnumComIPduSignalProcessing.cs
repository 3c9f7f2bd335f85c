using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// Whether the signal notifications of an I-PDU are called at once or in the next main function.
    /// </summary>
    [Description("Whether the signal notifications of an I-PDU are called at once or in the next main function.")]
    public enum EnumComIPduSignalProcessing
    {
        DEFERED = 0,

        /// <summary>The spelling of <see cref="DEFERED"/> that the Tx confirmation flags use.</summary>
        Deferred = DEFERED,

        IMMEDIATE = 1,
    }
}
