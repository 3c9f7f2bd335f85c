using System.Collections.Generic;
using System.IO;
using torneTec.Veos.Common.Components.SystemBuilder.ET;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Builds one simulation system from its VPUs and writes it to its .osa file.
    /// </summary>
    internal class SimulationSystemBuilder : ISimulationSystemBuilder
    {
        #region Fields

        private readonly List<VpuBuilder> vpuBuilders = new List<VpuBuilder>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the builder.
        /// </summary>
        /// <param name="outputFile">The .osa file.</param>
        public SimulationSystemBuilder(string outputFile)
        {
            this.OutputFile = outputFile;
        }

        #endregion

        #region Properties

        /// <summary>Gets the .osa file.</summary>
        public string OutputFile { get; private set; }

        /// <summary>Gets or sets the directory the generated and built files are written to.</summary>
        public string TargetDirectory { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a VPU that is built from an input file.
        /// </summary>
        /// <param name="inputFile">The input file (.smi or .ctlgz).</param>
        /// <returns>The builder of the VPU.</returns>
        public IVpuBuilder AddNewVpuBuilder(string inputFile)
        {
            var vpuBuilder = new VpuBuilder(inputFile) { TargetDirectory = this.TargetDirectory };
            this.vpuBuilders.Add(vpuBuilder);
            return vpuBuilder;
        }

        /// <summary>
        /// Builds the simulation system and writes it to its .osa file.
        /// </summary>
        /// <returns>The outcome of the build.</returns>
        public BuildState BuildSynchronous()
        {
            foreach (VpuBuilder vpuBuilder in this.vpuBuilders)
            {
                Directory.CreateDirectory(vpuBuilder.TargetDirectory);
                throw new SystemBuilderException(string.Format("Building a VPU from {0} is not available yet.", Path.GetFileName(vpuBuilder.InputFile)));
            }

            return BuildState.Failed;
        }

        #endregion
    }
}
