using System;
using System.Collections.Generic;
using System.IO;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.VeosObjectModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Builds one simulation system from its VPUs: creates each VPU's model and generated code, validates the
    /// simulation system, then builds the VPUs.
    /// </summary>
    internal class SimulationSystemBuilder : ISimulationSystemBuilder
    {
        #region Fields

        private readonly List<VpuBuilder> vpuBuilders = new List<VpuBuilder>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the builder and its simulation system, named after the output file.
        /// </summary>
        /// <param name="outputFile">The .osa file.</param>
        public SimulationSystemBuilder(string outputFile)
        {
            this.OutputFile = outputFile;
            this.SimulationSystem = ObjectFactory.CreateNew<ISimulationSystem>(Path.GetFileNameWithoutExtension(outputFile));
            if (this.SimulationSystem == null)
            {
                throw new SystemBuilderException("The simulation system cannot be created.");
            }
        }

        #endregion

        #region Properties

        /// <summary>Gets the .osa file.</summary>
        public string OutputFile { get; private set; }

        /// <summary>Gets the simulation system.</summary>
        public ISimulationSystem SimulationSystem { get; private set; }

        /// <summary>Gets or sets the directory the generated and built files are written to.</summary>
        public string TargetDirectory { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a VPU, named after its input file, that is built from the input file.
        /// </summary>
        /// <param name="inputFile">The input file (.smi or .ctlgz).</param>
        /// <returns>The builder of the VPU.</returns>
        public IVpuBuilder AddNewVpuBuilder(string inputFile)
        {
            IVpu vpu = this.SimulationSystem.AddNewVpu(Guid.NewGuid());
            vpu.Name = Path.GetFileNameWithoutExtension(inputFile);

            var vpuBuilder = new VpuBuilder(inputFile, vpu) { TargetDirectory = this.TargetDirectory };
            this.vpuBuilders.Add(vpuBuilder);
            return vpuBuilder;
        }

        /// <summary>
        /// Builds the simulation system: creates the model and the generated code of each VPU, then validates the
        /// simulation system.
        /// </summary>
        /// <returns>The outcome of the build.</returns>
        public BuildState BuildSynchronous()
        {
            foreach (VpuBuilder vpuBuilder in this.vpuBuilders)
            {
                Directory.CreateDirectory(vpuBuilder.TargetDirectory);
                if (!vpuBuilder.CreateVpu())
                {
                    return BuildState.Failed;
                }
            }

            if (!this.Validate())
            {
                return BuildState.Failed;
            }

            return BuildState.Successful;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validates the simulation system for its creation: the names of the VPU ports must be C identifiers (they
        /// are part of the generated code), and the object model's constraints must hold. Each violation is
        /// submitted as a message of the object model.
        /// </summary>
        /// <returns>Whether the simulation system is valid.</returns>
        private bool Validate()
        {
            bool portNamesValid = true;
            foreach (IVpu vpu in this.SimulationSystem.Vpus)
            {
                foreach (IVpuPortBase port in vpu.VpuPorts)
                {
                    IValidationOrder order = ValidationOrder.CreateValidationOrder(port, "Name", ValidationPhase.Create);
                    portNamesValid &= ConstraintFlyweights.CIdentifier.Execute(order);
                }
            }

            return this.SimulationSystem.PerformValidation(ValidationPhase.Create) && portNamesValid;
        }

        #endregion
    }
}
