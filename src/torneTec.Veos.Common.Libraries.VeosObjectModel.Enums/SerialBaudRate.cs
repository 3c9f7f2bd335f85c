namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Enums
{
    /// <summary>
    /// The baud rate of a serial communication. (No values are used by the program.)
    /// </summary>
    public enum SerialBaudRate
    {
    }
}
