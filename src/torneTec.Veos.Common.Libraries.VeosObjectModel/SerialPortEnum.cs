namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The serial port of a VPU. (No values are used by the program.)
    /// </summary>
    public enum SerialPortEnum
    {
    }
}
