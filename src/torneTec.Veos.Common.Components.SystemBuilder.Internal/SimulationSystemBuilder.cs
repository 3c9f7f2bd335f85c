using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using torneTec.Veos.Common.Components.BuildManager;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosCore.Core;
using torneTec.Veos.Common.Libraries.VeosObjectModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Builds one simulation system from its VPUs: creates each VPU's model and generated code, validates the
    /// simulation system, builds the VPUs' binaries and writes the .osa file.
    /// </summary>
    internal class SimulationSystemBuilder : ISimulationSystemBuilder
    {
        #region Fields

        private readonly List<VpuBuilder> vpuBuilders = new List<VpuBuilder>();

        private readonly IBuildManager buildManager;

        private readonly IVariableDescriptionHandler variableDescriptionHandler;

        private readonly ICodeGenerationController codeGenerationController;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the builder and its simulation system, named after the output file.
        /// </summary>
        /// <param name="outputFile">The .osa file.</param>
        /// <param name="buildManager">The build manager that builds the VPUs' binaries.</param>
        /// <param name="variableDescriptionHandler">The handler that writes the VPUs' variable descriptions.</param>
        /// <param name="codeGenerationController">The controller that runs the code generators of the VPUs' ECU configurations.</param>
        public SimulationSystemBuilder(string outputFile, IBuildManager buildManager, IVariableDescriptionHandler variableDescriptionHandler, ICodeGenerationController codeGenerationController)
        {
            this.OutputFile = outputFile;
            this.buildManager = buildManager;
            this.variableDescriptionHandler = variableDescriptionHandler;
            this.codeGenerationController = codeGenerationController;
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

            var vpuBuilder = new VpuBuilder(inputFile, vpu, this.codeGenerationController) { TargetDirectory = this.TargetDirectory };
            this.vpuBuilders.Add(vpuBuilder);
            return vpuBuilder;
        }

        /// <summary>
        /// Builds the simulation system: creates the model and the generated code of each VPU, validates the
        /// simulation system, builds the VPUs' binaries, writes their variable descriptions and writes the .osa file.
        /// </summary>
        /// <returns>
        /// The outcome of the build: <see cref="BuildState.SuccessfulWithErrors"/> if the validation warned,
        /// <see cref="BuildState.Failed"/> if it failed or a VPU could not be created or built or its variable
        /// description could not be written.
        /// </returns>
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

            BuildState state = this.Validate();
            if (state == BuildState.Failed || !this.BuildVpus()
                || !this.vpuBuilders.All(vpuBuilder => vpuBuilder.WriteVariableDescriptions(this.variableDescriptionHandler)))
            {
                return BuildState.Failed;
            }

            OsaWriter.Write(this.OutputFile, this.SimulationSystem, this.vpuBuilders);
            return state;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validates the simulation system for its creation: the names of the VPU ports must be C identifiers (they
        /// are part of the generated code), and the object model's constraints must hold. Each violation is
        /// submitted as a message of the object model. Violations of warning severity only (e.g. the unconnected ports
        /// of a VPU built on its own) end the validation with a <see cref="ValidationFinishedWithErrorsMessage"/>; an
        /// error ends it early.
        /// </summary>
        /// <returns>
        /// <see cref="BuildState.Successful"/> if the simulation system is valid, <see cref="BuildState.SuccessfulWithErrors"/>
        /// if there were warnings only, else <see cref="BuildState.Failed"/>.
        /// </returns>
        private BuildState Validate()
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

            bool warningsOnly = false;
            Func<IOffSimRawMessage, OffSimMessageType, string> watch = (message, type) =>
            {
                warningsOnly |= message is ValidationFinishedWithErrorsMessage;
                return string.Empty;
            };
            OffSimMessageForwarder.SubmitMessageEvent += watch;
            bool valid;
            try
            {
                valid = this.SimulationSystem.PerformValidation(ValidationPhase.Create);
            }
            finally
            {
                OffSimMessageForwarder.SubmitMessageEvent -= watch;
            }

            if (!portNamesValid || (!valid && !warningsOnly))
            {
                return BuildState.Failed;
            }

            return valid ? BuildState.Successful : BuildState.SuccessfulWithErrors;
        }

        /// <summary>
        /// Builds the binaries of the VPUs with the build manager and keeps each VPU's build result. The build manager
        /// reports the build's steps and failures (gcc's errors, a failed make) as messages and in the build log.
        /// </summary>
        /// <returns>Whether every VPU was built.</returns>
        private bool BuildVpus()
        {
            this.buildManager.Reset();
            foreach (VpuBuilder vpuBuilder in this.vpuBuilders)
            {
                ITargetBuilder target = this.buildManager.AddNewTargetBuilder();
                vpuBuilder.SetUpTarget(target);
                target.OnTargetBuildCompleted += (builder, targetState, result) => vpuBuilder.BuildResult = result;
            }

            BuildManager.BuildResultState state = BuildManager.BuildResultState.NoResult;
            Exception unexpected = null;
            using (var completed = new ManualResetEventSlim())
            {
                // A failure the build manager reported as a message comes as an OffSimBaseException; others are not
                // reported yet.
                this.buildManager.BuildError += (sender, e) =>
                {
                    if (unexpected == null && !(e is OffSimBaseException))
                    {
                        unexpected = e;
                    }
                };
                this.buildManager.BuildCompleted += (buildState, text) =>
                {
                    state = buildState;
                    completed.Set();
                };
                this.buildManager.BuildTargets();
                completed.Wait();
            }

            if (unexpected != null)
            {
                unexpected.ManageExceptionWithSubmitMessage();
            }

            return state == BuildManager.BuildResultState.Successful;
        }

        #endregion
    }
}
