using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The filter algorithm of a signal.
    /// </summary>
    [Description("The filter algorithm of a signal.")]
    public enum EnumComFilterAlgorithm
    {
        ALWAYS = 0,

        NEVER = 1,
    }
}
