namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The mode a VPU runs in. (No values are used by the program.)
    /// </summary>
    public enum VpuMode
    {
    }
}
