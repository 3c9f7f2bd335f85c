using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The action performed when an invalid signal is received.
    /// </summary>
    [Description("The action performed when an invalid signal is received.")]
    public enum EnumComDataInvalidAction
    {
        NOTIFY = 0,

        REPLACE = 1,
    }
}
