namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A VPU port of one element.
    /// </summary>
    public interface IScalarVpuPort : IVpuPortBase
    {
        /// <summary>Gets or sets the initial value of the port.</summary>
        double InitialValue { get; set; }

        /// <summary>Gets the element of the port.</summary>
        IVpuPortDataElement Element { get; }
    }
}
