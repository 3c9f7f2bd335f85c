using torneTec.Veos.Common.Components.BuildManager.Internal;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Holds what one VPU is built from and with.
    /// </summary>
    internal class VpuBuilder : IVpuBuilder
    {
        /// <summary>
        /// Creates the builder of a VPU.
        /// </summary>
        /// <param name="inputFile">The input file (.smi or .ctlgz).</param>
        public VpuBuilder(string inputFile)
        {
            this.InputFile = inputFile;
            this.BuildSettings = new VpuBuildSettings();
            this.CodeAnalysisSettings = new CodeAnalysisSettings();
            this.MakePackage = new MakePackage();
        }

        /// <summary>Gets the input file.</summary>
        public string InputFile { get; private set; }

        /// <summary>Gets the settings of the VPU's build.</summary>
        public VpuBuildSettings BuildSettings { get; private set; }

        /// <summary>Gets the analyses of the VPU's build.</summary>
        public IAnalysisSettings CodeAnalysisSettings { get; private set; }

        /// <summary>Gets the additions to the VPU's makefile.</summary>
        public MakePackage MakePackage { get; private set; }

        /// <summary>Gets or sets the directory the VPU's generated and built files are written to.</summary>
        public string TargetDirectory { get; set; }
    }
}
