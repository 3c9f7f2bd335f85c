using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    /// <summary>
    /// Baud rate of the serial port which is connected to the target board.
    /// </summary>
    [Description("Baud rate of the serial port which is connected to the target board.")]
    public enum EnumDsSimFramePilSerialBaudRate
    {
        b9600 = 0,

        b19200 = 1,

        b38400 = 2,

        b57600 = 3,

        b115200 = 4,
    }
}
