using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The endianness of a signal's network representation.
    /// </summary>
    [Description("The endianness of a signal's network representation.")]
    public enum EnumComSignalEndianess
    {
        BIG_ENDIAN = 0,

        LITTLE_ENDIAN = 1,
    }
}
