namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Enums
{
    /// <summary>
    /// The kind of a VPU.
    /// </summary>
    public enum VpuKind
    {
        /// <summary>A VPU of the environment model.</summary>
        Environment,

        /// <summary>A virtual ECU.</summary>
        Vecu,

        /// <summary>A virtual ECU in real time.</summary>
        RealTimeVecu,
    }
}
