using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// The process that compiles a target.
    /// </summary>
    public interface IBuildProcess
    {
        /// <summary>Gets or sets the name of the target application.</summary>
        string TargetApplicationName { get; set; }

        /// <summary>Gets or sets the directory the process runs in.</summary>
        string WorkingDirectory { get; set; }

        /// <summary>Gets or sets whether the process is asked to stop.</summary>
        bool StopBuildRequest { get; set; }

        /// <summary>Gets the analyses the build performs.</summary>
        IAnalysisSettings AnalysisSettings { get; }

        /// <summary>Gets the configuration of the Target Simulation Module the target is built with.</summary>
        ITsmConfiguration TargetSimulationModule { get; }

        /// <summary>
        /// Runs the process to its end.
        /// </summary>
        /// <param name="logFileOutputDirectory">The directory the output of a failed process is saved in.</param>
        /// <returns>Whether the process succeeded.</returns>
        bool StartProcess(string logFileOutputDirectory);
    }
}
