namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The settings of a VPU in a simulation project.
    /// </summary>
    public interface IVpuConfiguration : ISimulationObject, IReferenceHolder
    {
        /// <summary>Gets the project configuration the settings belong to.</summary>
        IProjectConfiguration Owner { get; }

        /// <summary>Gets or sets the time offset of the VPU.</summary>
        double Offset { get; set; }

        /// <summary>Gets or sets the drift of the VPU's clock.</summary>
        double Drift { get; set; }

        /// <summary>Gets or sets the serial port of the VPU.</summary>
        SerialPortEnum ComPort { get; set; }

        /// <summary>Gets or sets the directory the code coverage results are written to.</summary>
        string CodeCoverageTargetDirectory { get; set; }

        /// <summary>Gets or sets the name of the VPU.</summary>
        string VpuName { get; set; }

        /// <summary>Gets the VPU the settings are for.</summary>
        IVpu ReferencedVpu { get; }
    }
}
