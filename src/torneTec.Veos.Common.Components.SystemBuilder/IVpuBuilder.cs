using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Components.SystemBuilder
{
    /// <summary>
    /// Builds one VPU of a simulation system.
    /// </summary>
    public interface IVpuBuilder
    {
        /// <summary>Gets the settings of the VPU's build.</summary>
        VpuBuildSettings BuildSettings { get; }

        /// <summary>Gets the analyses of the VPU's build.</summary>
        IAnalysisSettings CodeAnalysisSettings { get; }

        /// <summary>Gets the additions to the VPU's makefile.</summary>
        MakePackage MakePackage { get; }

        /// <summary>Gets or sets the directory the VPU's generated and built files are written to.</summary>
        string TargetDirectory { get; set; }
    }
}
