using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController.Enumerations;
using torneTec.Veos.Common.Components.CodeGenerationController.Exceptions;
using torneTec.Veos.Common.Components.CodeGenerationController.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Internal
{
    /// <summary>
    /// The code generation of one module configuration by its code generator.
    /// </summary>
    internal class CodeGenerationJob : ICodeGenerationJob
    {
        #region Fields

        private readonly CodeGenerationArranger arranger;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new job.
        /// </summary>
        /// <param name="codeGenerator">The code generator; it reads the module configurations of the arranger.</param>
        /// <param name="module">The module configuration the code is generated for.</param>
        /// <param name="arranger">The arranger the job belongs to.</param>
        public CodeGenerationJob(ICodeGenerator codeGenerator, IModule module, CodeGenerationArranger arranger)
        {
            this.CodeGenerator = codeGenerator;
            this.Module = module;
            this.arranger = arranger;
            codeGenerator.AssignModuleConfigurations(arranger.ModuleConfigurations);
        }

        #endregion

        #region Properties

        /// <summary>Gets the code generator.</summary>
        public ICodeGenerator CodeGenerator { get; private set; }

        /// <summary>Gets the module configuration the code is generated for.</summary>
        public IModule Module { get; private set; }

        /// <inheritdoc />
        public bool MetaModelUpdateSupported
        {
            get { return this.CodeGenerator is IFrameCodeGenerator; }
        }

        /// <inheritdoc />
        public IAsapMcd2McUpdater AsapMcd2McUpdater
        {
            get { return this.CodeGenerator as IAsapMcd2McUpdater; }
        }

        /// <inheritdoc />
        public string DefinitionReferenceOfModuleConfiguration
        {
            get { return this.CodeGenerator.Properties.ModuleConfigurationDefinitionReference; }
        }

        /// <inheritdoc />
        public GenericImplementationLocation LocationOfGenericImplementation
        {
            get { return this.arranger.GenericImplementationBehaviorSetting; }
        }

        /// <summary>Gets the name of the module configuration for messages.</summary>
        private string ModuleName
        {
            get { return this.Module.GetName() ?? this.Module.DefinitionReference; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Checks that the module configurations the code generator requires are there and creates its module view;
        /// submits a message if not.
        /// </summary>
        /// <returns>Whether the code generator can go on.</returns>
        public bool CheckPreconditions()
        {
            string[] missing = this.GetRequiredModuleDefinitions()
                .Where(required => !this.arranger.ModuleConfigurations.Any(module => string.Equals(module.DefinitionReference, required, StringComparison.Ordinal)))
                .ToArray();
            foreach (string definitionReference in missing)
            {
                new RequiredModuleConfigurationMissingMessage(this.CodeGenerator.Properties.Name, definitionReference).Submit();
            }

            if (missing.Length > 0)
            {
                return false;
            }

            if (!this.CodeGenerator.CreateModuleView())
            {
                new ModuleViewCreationFailedMessage(this.CodeGenerator.Properties.Name, this.ModuleName).Submit();
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public bool Validate()
        {
            return this.CodeGenerator.Validate();
        }

        /// <inheritdoc />
        public IVariableDescriptorGroup CreateVariableDescription()
        {
            return this.CreateAccessibleCodeSymbols();
        }

        /// <summary>
        /// Generates the code into a folder. The code includes the module's generic implementation, the files of the
        /// folder <c>Generic/&lt;module&gt;</c> of the Target Simulation Module (module: the last part of the definition
        /// reference of the module configuration), if there is one: as <see cref="GenericImplementationLocation.Linked"/>
        /// the files where they are, as <see cref="GenericImplementationLocation.Copied"/> their copies in the folder.
        /// </summary>
        /// <param name="outputDirectory">The folder.</param>
        /// <returns>The code files, or null if the code generator failed.</returns>
        public ICodeFileCollection GenerateCode(string outputDirectory)
        {
            var codeFiles = new CodeFileCollection();
            if (!this.CodeGenerator.StartCodeGeneration(outputDirectory, codeFiles))
            {
                return null;
            }

            string definitionReference = this.DefinitionReferenceOfModuleConfiguration;
            string genericImplementation = Path.Combine(SimulatorCore.TsmRoot, "Generic", definitionReference.Substring(definitionReference.LastIndexOf('/') + 1));
            if (Directory.Exists(genericImplementation))
            {
                foreach (string file in Directory.GetFiles(genericImplementation).OrderBy(file => file, StringComparer.Ordinal))
                {
                    string codeFile = file;
                    if (this.LocationOfGenericImplementation == GenericImplementationLocation.Copied)
                    {
                        codeFile = Path.Combine(outputDirectory, Path.GetFileName(file));
                        Directory.CreateDirectory(outputDirectory);
                        File.Copy(file, codeFile, true);
                    }

                    codeFiles.Add(new CodeFile(codeFile));
                }
            }

            return codeFiles;
        }

        /// <summary>
        /// Gets the definitions the code generator reads if they are there; the code generators declare none.
        /// </summary>
        /// <returns>The definition references.</returns>
        public string[] GetOptionalModuleDefinitions()
        {
            return new string[0];
        }

        /// <inheritdoc />
        public string[] GetRequiredModuleDefinitions()
        {
            return this.CodeGenerator.Properties.RequiredModuleConfigurationDefinitionReferences.ToArray();
        }

        /// <summary>
        /// Enters the module configuration of a frame code generator into a VPU topology; submits a message if the
        /// code generator fails. The module view it reads is created by <see cref="CheckPreconditions"/> (which the
        /// arranger's code generation runs), so call this after the code generation.
        /// </summary>
        /// <param name="vpu">The topology of the VPU.</param>
        public void UpdateMetaModel(IVpuTopology vpu)
        {
            var frameCodeGenerator = this.CodeGenerator as IFrameCodeGenerator;
            if (frameCodeGenerator == null)
            {
                throw new CodeGenerationControllerException("The code generator '" + this.CodeGenerator.Properties.Name + "' does not update the VPU topology.");
            }

            if (!frameCodeGenerator.UpdateVpuTopology(vpu))
            {
                new TopologyUpdateFailedMessage(this.CodeGenerator.Properties.Name, this.ModuleName).Submit();
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Runs the job: checks the preconditions, validates, generates the code into a folder and describes the
        /// variables of the code. The variables are described after the code, as a code generator may describe the
        /// variables it has generated. Submits a message when a step fails.
        /// </summary>
        /// <param name="outputDirectory">The folder.</param>
        /// <returns>The result, or null if a step failed.</returns>
        internal IGenerationResult Run(string outputDirectory)
        {
            try
            {
                this.CodeGenerator.Reset();
                if (!this.CheckPreconditions())
                {
                    return null;
                }

                if (!this.Validate())
                {
                    new ValidationFailedMessage(this.CodeGenerator.Properties.Name, this.ModuleName).Submit();
                    return null;
                }

                ICodeFileCollection codeFiles = this.GenerateCode(outputDirectory);
                if (codeFiles == null)
                {
                    new CodeGenerationFailedMessage(this.CodeGenerator.Properties.Name, this.ModuleName).Submit();
                    return null;
                }

                return new GenerationResult(codeFiles, this.CreateAccessibleCodeSymbols(), this.AsapMcd2McUpdater);
            }
            catch (Exception exception)
            {
                CodeGenerationExceptionHandler.ManageUnhandledException(exception);
                new CodeGenerationFailedMessage(this.CodeGenerator.Properties.Name, this.ModuleName).Submit();
                return null;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Describes the variables of the generated code, below a root named after the code generator.
        /// </summary>
        /// <returns>The variables.</returns>
        private IVariableDescription CreateAccessibleCodeSymbols()
        {
            var variables = new VariableDescription(this.arranger.TargetPlatform) { ReadableName = this.CodeGenerator.Properties.Name };
            this.CodeGenerator.GetAccessibleVariables(variables);
            return variables;
        }

        #endregion
    }
}
