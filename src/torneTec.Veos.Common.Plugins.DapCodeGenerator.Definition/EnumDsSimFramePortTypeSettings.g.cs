using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    /// <summary>
    /// Sets the type of the port depending on its data type
    /// </summary>
    [Description("Sets the type of the port depending on its data type")]
    public enum EnumDsSimFramePortTypeSettings
    {
        DsSimFramePortTypeScalar = 0,

        DsSimFramePortTypeVector = 1,
    }
}
