using System.Collections.Generic;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// A code generator for one kind of module configuration. Its steps: <see cref="CreateModuleView"/> from the
    /// assigned module configurations, <see cref="Validate"/>, <see cref="StartCodeGeneration"/> and
    /// <see cref="GetAccessibleVariables"/>; <see cref="Reset"/> forgets the results of a run.
    /// </summary>
    public interface ICodeGenerator
    {
        /// <summary>Gets the name of the generator and the module configurations it reads.</summary>
        ICodeGeneratorProperties Properties { get; }

        /// <summary>
        /// Gives the generator the module configurations it reads its own and its required configurations from.
        /// </summary>
        /// <param name="modules">The module configurations; the generator reads them when it needs them.</param>
        void AssignModuleConfigurations(IEnumerable<IModule> modules);

        /// <summary>
        /// Creates the generator's view of its module configuration.
        /// </summary>
        /// <returns>Whether the view could be created.</returns>
        bool CreateModuleView();

        /// <summary>
        /// Validates the module view; the generator submits a message for each problem.
        /// </summary>
        /// <returns>Whether code can be generated.</returns>
        bool Validate();

        /// <summary>
        /// Adds the variables of the generated code that measurement and calibration tools may access.
        /// </summary>
        /// <param name="variables">The group the variables are added to.</param>
        void GetAccessibleVariables(IVariableDescriptorGroup variables);

        /// <summary>
        /// Generates the code files into a folder.
        /// </summary>
        /// <param name="outputFolder">The folder the files are written to.</param>
        /// <param name="codeFiles">Receives the written files.</param>
        /// <returns>Whether the code was generated.</returns>
        bool StartCodeGeneration(string outputFolder, ICodeFileCollection codeFiles);

        /// <summary>
        /// Forgets the module view and everything a run has collected.
        /// </summary>
        void Reset();
    }
}
