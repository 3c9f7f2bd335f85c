using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase
{
    /// <summary>
    /// The properties of a code generator, taken from its <see cref="CodeGenerationProviderAttribute"/>.
    /// </summary>
    internal class CodeGeneratorProperties : ICodeGeneratorProperties
    {
        #region Constructors

        /// <summary>
        /// Initializes the properties of a code generator.
        /// </summary>
        /// <param name="provider">The attribute of the code generator's class.</param>
        public CodeGeneratorProperties(CodeGenerationProviderAttribute provider)
        {
            this.Name = provider.Name;
            this.ModuleConfigurationDefinitionReference = provider.ModuleConfigurationDefinitionReference;
            this.RequiredModuleConfigurationDefinitionReferences = provider.RequiredModuleConfigurationDefinitionReferences;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public string Name { get; private set; }

        /// <inheritdoc />
        public string ModuleConfigurationDefinitionReference { get; private set; }

        /// <inheritdoc />
        public IList<string> RequiredModuleConfigurationDefinitionReferences { get; private set; }

        #endregion
    }
}
