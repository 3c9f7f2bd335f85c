using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    [Description("Baud rate of the serial port which is connected to the target board.")]
    public enum EnumDsSimFrameLifecyclephase
    {
        PreInitialize = 0,

        Initialize = 1,

        AfterStartup = 2,

        BeforeShutdown = 3,

        AfterShutdown = 4,
    }
}
