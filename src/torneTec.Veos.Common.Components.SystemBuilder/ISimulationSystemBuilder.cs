namespace torneTec.Veos.Common.Components.SystemBuilder
{
    /// <summary>
    /// Builds one simulation system from its VPUs.
    /// </summary>
    public interface ISimulationSystemBuilder
    {
        /// <summary>Gets or sets the directory the generated and built files are written to.</summary>
        string TargetDirectory { get; set; }

        /// <summary>
        /// Adds a VPU that is built from an input file (.smi model interface or .ctlgz V-ECU container).
        /// </summary>
        /// <param name="inputFile">The input file.</param>
        /// <returns>The builder of the VPU, which takes its settings.</returns>
        IVpuBuilder AddNewVpuBuilder(string inputFile);

        /// <summary>
        /// Builds the simulation system and writes it to its .osa file.
        /// </summary>
        /// <returns>The outcome of the build.</returns>
        BuildState BuildSynchronous();
    }
}
