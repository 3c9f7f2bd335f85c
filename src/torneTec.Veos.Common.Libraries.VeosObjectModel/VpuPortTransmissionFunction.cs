namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The transmission function of a VPU port. (No values are used by the program.)
    /// </summary>
    public enum VpuPortTransmissionFunction
    {
    }
}
