using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Common.CCodeDom;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase
{
    /// <summary>
    /// The base of the code generators. A code generator class is marked with
    /// <see cref="CodeGenerationProviderAttribute"/>, which gives its <see cref="Properties"/>; it reads its module
    /// configuration through <see cref="Configuration"/> into a module view (<see cref="CreateModuleViewInternal"/>),
    /// validates it (<see cref="ValidateInternal"/>), saves its units of code (<see cref="StartCodeGenerationInternal"/>,
    /// <see cref="Save(IGeneratedCodeFile)"/>) and describes the variables of the code
    /// (<see cref="GetAccessibleVariablesInternal"/>).
    /// </summary>
    /// <typeparam name="TModuleView">The type of the generator's view of its module configuration.</typeparam>
    public abstract class CodeGeneratorBase<TModuleView> : ICodeGenerator
    {
        #region Fields

        private IEnumerable<IModule> moduleConfigurations = Enumerable.Empty<IModule>();

        private string outputFolder;

        private ICodeFileCollection codeFiles;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the code generator from the attribute of its class.
        /// </summary>
        protected CodeGeneratorBase()
        {
            CodeGenerationProviderAttribute provider = CodeGenerationProviderAttribute.Of(this.GetType());
            if (provider == null)
            {
                throw new CodeGeneratorException(string.Format(
                    CultureInfo.InvariantCulture,
                    "The code generator '{0}' has no CodeGenerationProvider attribute.",
                    this.GetType().FullName));
            }

            this.Properties = new CodeGeneratorProperties(provider);
            this.Configuration = new ModuleConfigurationAccess(() => this.moduleConfigurations);
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public ICodeGeneratorProperties Properties { get; private set; }

        /// <summary>Gets the access to the module configurations.</summary>
        protected IModuleConfigurationAccess Configuration { get; private set; }

        /// <summary>Gets the view of the module configuration; null until created.</summary>
        protected TModuleView ModuleView { get; private set; }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public void AssignModuleConfigurations(IEnumerable<IModule> modules)
        {
            this.moduleConfigurations = modules;
        }

        /// <inheritdoc />
        public bool CreateModuleView()
        {
            this.ModuleView = this.CreateModuleViewInternal();
            return this.ModuleView != null;
        }

        /// <summary>
        /// Validates the module view. A <see cref="CodeGeneratorBaseException"/> thrown by the validation means the
        /// module view is not valid; the code generator has submitted the reason.
        /// </summary>
        /// <returns>Whether code can be generated.</returns>
        public bool Validate()
        {
            try
            {
                return this.ModuleView != null && this.ValidateInternal();
            }
            catch (CodeGeneratorBaseException)
            {
                return false;
            }
        }

        /// <inheritdoc />
        public void GetAccessibleVariables(IVariableDescriptorGroup variables)
        {
            this.GetAccessibleVariablesInternal(variables);
        }

        /// <inheritdoc />
        public bool StartCodeGeneration(string outputFolder, ICodeFileCollection codeFiles)
        {
            this.outputFolder = outputFolder;
            this.codeFiles = codeFiles;
            try
            {
                return this.StartCodeGenerationInternal(codeFiles);
            }
            finally
            {
                this.outputFolder = null;
                this.codeFiles = null;
            }
        }

        /// <inheritdoc />
        public void Reset()
        {
            this.OnReset();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates the view of the module configuration.
        /// </summary>
        /// <returns>The view, or null if the module configuration is missing or unusable.</returns>
        protected abstract TModuleView CreateModuleViewInternal();

        /// <summary>
        /// Validates <see cref="ModuleView"/>, submitting a message for each problem.
        /// </summary>
        /// <returns>Whether code can be generated.</returns>
        protected abstract bool ValidateInternal();

        /// <summary>
        /// Adds the variables of the generated code to a group.
        /// </summary>
        /// <param name="variables">The group of the code generator.</param>
        protected abstract void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables);

        /// <summary>
        /// Generates the code: creates the units of code and saves them.
        /// </summary>
        /// <param name="codeFiles">The files saved so far; <see cref="Save(IGeneratedCodeFile)"/> adds to them.</param>
        /// <returns>Whether the code was generated.</returns>
        protected abstract bool StartCodeGenerationInternal(ICodeFileCollection codeFiles);

        /// <summary>
        /// Forgets the module view; a code generator that collects more in a run forgets that too.
        /// </summary>
        protected virtual void OnReset()
        {
            this.ModuleView = default(TModuleView);
        }

        /// <summary>
        /// Saves a unit of code into the output folder of the running code generation.
        /// </summary>
        /// <param name="codeFile">The unit.</param>
        protected void Save(IGeneratedCodeFile codeFile)
        {
            foreach (ICodeFile written in codeFile.Save(this.GetOutputFolder()))
            {
                this.codeFiles.Add(written);
            }
        }

        /// <summary>
        /// Saves a C file into the output folder of the running code generation, with the code files it needs.
        /// </summary>
        /// <param name="codeFile">The C file.</param>
        /// <param name="dependencies">Code files the C file needs; those not saved yet are added to the code files.</param>
        protected void Save(CCodeFile codeFile, IList<ICodeFile> dependencies)
        {
            codeFile.OutputFolder = this.GetOutputFolder();
            codeFile.WriteToFile();
            this.codeFiles.Add(new CodeFile(codeFile.FileName));
            foreach (ICodeFile dependency in dependencies.Where(item => !this.codeFiles.Contains(item)))
            {
                this.codeFiles.Add(dependency);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the output folder of the running code generation.
        /// </summary>
        /// <returns>The folder.</returns>
        private string GetOutputFolder()
        {
            if (this.codeFiles == null)
            {
                throw new CodeGeneratorException(string.Format(
                    CultureInfo.InvariantCulture,
                    "The code generator '{0}' saves code outside of a code generation.",
                    this.Properties.Name));
            }

            return this.outputFolder;
        }

        #endregion
    }
}
