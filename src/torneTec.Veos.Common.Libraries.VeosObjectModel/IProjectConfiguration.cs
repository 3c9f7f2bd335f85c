namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The settings of a simulation project.
    /// </summary>
    public interface IProjectConfiguration : ISimulationObject
    {
        /// <summary>Gets the simulation system the configuration belongs to.</summary>
        ISimulationSystem Owner { get; }

        /// <summary>Gets or sets whether a debugger is attached to the simulation.</summary>
        bool AttachToDebugger { get; set; }

        /// <summary>Gets or sets whether the bus simulation is logged.</summary>
        bool EnableBusSimulationLog { get; set; }

        /// <summary>Gets or sets whether the simulation is logged.</summary>
        bool EnableSimulationLog { get; set; }

        /// <summary>Gets or sets the step time.</summary>
        double StepTime { get; set; }

        /// <summary>Gets or sets the time the simulation breaks at.</summary>
        double BreakAtTime { get; set; }

        /// <summary>Gets or sets the ratio of simulation time to real time.</summary>
        double RealTimeFactor { get; set; }

        /// <summary>Gets or sets the duration of the simulation.</summary>
        double SimulationTime { get; set; }

        /// <summary>Gets the configurations of the VPUs.</summary>
        IReadOnlyElementCollection<IVpuConfiguration> VpuConfigurations { get; }

        /// <summary>Gets or sets the name of the project.</summary>
        string ProjectName { get; set; }
    }
}
