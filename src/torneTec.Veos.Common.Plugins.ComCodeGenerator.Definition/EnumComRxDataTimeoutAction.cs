using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The action performed upon a reception timeout.
    /// </summary>
    [Description("The action performed upon a reception timeout.")]
    public enum EnumComRxDataTimeoutAction
    {
        NONE = 0,

        REPLACE = 1,
    }
}
