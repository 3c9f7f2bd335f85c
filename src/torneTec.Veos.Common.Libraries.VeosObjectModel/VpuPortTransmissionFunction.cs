namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// What a VPU port transmits (the port categories of the simulation frame, as the VPU topology names them).
    /// </summary>
    public enum VpuPortTransmissionFunction
    {
        /// <summary>Input/output signals of the VPU.</summary>
        IO,

        /// <summary>Raw data.</summary>
        Raw,

        /// <summary>Signals for testing.</summary>
        Testing,
    }
}
