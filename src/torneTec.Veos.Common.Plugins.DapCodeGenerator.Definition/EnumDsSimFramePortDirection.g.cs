using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    /// <summary>
    /// Direction of the VPU port
    /// </summary>
    [Description("Direction of the VPU port")]
    public enum EnumDsSimFramePortDirection
    {
        In = 0,

        InOut = 1,

        Out = 2,
    }
}
