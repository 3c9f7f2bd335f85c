namespace torneTec.Veos.Common.Libraries.BuilderTypes.Build
{
    /// <summary>
    /// The baud rates of the serial communication with a processor-in-the-loop board ("b" and the rate).
    /// </summary>
    public enum PilCommunicationBaudRate
    {
        /// <summary>9600 baud.</summary>
        b9600 = 9600,

        /// <summary>19200 baud.</summary>
        b19200 = 19200,

        /// <summary>38400 baud.</summary>
        b38400 = 38400,

        /// <summary>57600 baud.</summary>
        b57600 = 57600,

        /// <summary>115200 baud.</summary>
        b115200 = 115200,
    }
}
