using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// The bus type of a communication manager channel.
    /// </summary>
    [Description("The bus type of a communication manager channel.")]
    public enum EnumComMBusType
    {
        COMM_BUS_TYPE_CAN = 0,

        COMM_BUS_TYPE_FR = 1,

        COMM_BUS_TYPE_INTERNAL = 2,

        COMM_BUS_TYPE_LIN = 3,
    }
}
