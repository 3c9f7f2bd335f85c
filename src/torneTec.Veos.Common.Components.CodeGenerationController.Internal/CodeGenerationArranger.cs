using System.Collections.Generic;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController.Enumerations;
using torneTec.Veos.Common.Components.CodeGenerationController.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Internal
{
    /// <summary>
    /// Arranges the code generation of the module configurations of an ECU: each appended module configuration
    /// that a code generator supports gets a job; all appended module configurations can be read by every job.
    /// </summary>
    internal class CodeGenerationArranger : ICodeGenerationArranger
    {
        #region Fields

        private readonly ICodeGeneratorDetector detector;

        private readonly List<IModule> modules = new List<IModule>();

        private readonly List<IModule> generatedModules = new List<IModule>();

        private readonly List<CodeGenerationJob> jobs = new List<CodeGenerationJob>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new arranger.
        /// </summary>
        /// <param name="detector">Finds the code generators.</param>
        /// <param name="targetPlatform">The platform the code is generated for; null for none.</param>
        public CodeGenerationArranger(ICodeGeneratorDetector detector, ITargetPlatform targetPlatform)
        {
            this.detector = detector;
            this.TargetPlatform = targetPlatform;
        }

        #endregion

        #region Properties

        /// <summary>Gets the platform the code is generated for; null for none.</summary>
        public ITargetPlatform TargetPlatform { get; private set; }

        /// <inheritdoc />
        public IEnumerable<IModule> ModuleConfigurations
        {
            get { return this.modules; }
        }

        /// <inheritdoc />
        public IEnumerable<ICodeGenerationJob> CodeGenerationJobs
        {
            get { return this.jobs; }
        }

        /// <summary>
        /// Gets or sets how the jobs' code includes the generic implementations of their modules: linked where the
        /// Target Simulation Module has them (the default), or copied into the folder the code is generated into.
        /// </summary>
        public GenericImplementationLocation GenericImplementationBehaviorSetting { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Appends a module configuration; unless it is an additional one, which the code generators only read, its
        /// code generator gets a job.
        /// </summary>
        /// <param name="module">The module configuration.</param>
        /// <param name="isAdditionalModule">Whether the module configuration is only read by other code generators.</param>
        public void AppendModuleConfiguration(IModule module, bool isAdditionalModule)
        {
            if (this.modules.Contains(module))
            {
                return;
            }

            this.modules.Add(module);
            if (!isAdditionalModule)
            {
                this.generatedModules.Add(module);
                if (this.detector.IsModuleConfigurationSupported(module.DefinitionReference))
                {
                    this.jobs.Add(new CodeGenerationJob(this.detector.CreateCodeGenerator(module.DefinitionReference), module, this));
                }
            }
        }

        /// <summary>
        /// Removes a module configuration and its job.
        /// </summary>
        /// <param name="module">The module configuration.</param>
        /// <param name="removeDependentJobsModule">Whether to remove the jobs that require the module configuration too.</param>
        public void RemoveModuleConfiguration(IModule module, bool removeDependentJobsModule)
        {
            this.modules.Remove(module);
            this.generatedModules.Remove(module);
            this.jobs.RemoveAll(job => job.Module == module
                || (removeDependentJobsModule && job.GetRequiredModuleDefinitions().Contains(module.DefinitionReference)));
        }

        /// <summary>
        /// Runs the jobs: each checks its preconditions, validates, generates its code into the output folder and
        /// describes the variables of the code. A module configuration without a code generator and every failed
        /// step are reported with a message.
        /// </summary>
        /// <param name="outputDirectory">The folder the code is generated into.</param>
        /// <returns>The results of the jobs that succeeded.</returns>
        public IEnumerable<IGenerationResult> StartCodeGeneration(string outputDirectory)
        {
            foreach (IModule module in this.generatedModules.Where(module => !this.jobs.Any(job => job.Module == module)))
            {
                new ModuleConfigurationNotSupportedMessage(module.GetName(), module.DefinitionReference).Submit();
            }

            var results = new List<IGenerationResult>();
            foreach (CodeGenerationJob job in this.jobs)
            {
                IGenerationResult result = job.Run(outputDirectory);
                if (result != null)
                {
                    results.Add(result);
                }
            }

            return results;
        }

        #endregion
    }
}
