namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A VPU port of several elements.
    /// </summary>
    public interface IVectorialVpuPort : IVpuPortBase
    {
        /// <summary>Gets or sets the number of elements; setting it creates the elements anew.</summary>
        uint ArraySize { get; set; }

        /// <summary>Gets the elements.</summary>
        IVpuPortDataElement[] Elements { get; }
    }
}
