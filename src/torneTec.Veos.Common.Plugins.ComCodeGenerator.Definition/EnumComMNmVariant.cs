using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The network management variant of a communication manager channel.
    /// </summary>
    [Description("The network management variant of a communication manager channel.")]
    public enum EnumComMNmVariant
    {
        FULL = 0,

        LIGHT = 1,

        NONE = 2,

        PASSIVE = 3,
    }
}
