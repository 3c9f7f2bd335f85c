using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    /// <summary>
    /// Category of the VPU port
    /// </summary>
    [Description("Category of the VPU port")]
    public enum EnumDsSimFramePortCategory
    {
        IO = 0,

        Raw = 1,

        Testing = 2,
    }
}
