using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using torneTec.Veos.Common.Components.CodeGenerationController.Exceptions;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Internal
{
    /// <summary>
    /// Finds the code generators of this program: the classes marked with
    /// <see cref="CodeGenerationProviderAttribute"/>, each for the definition reference of the attribute's module
    /// configuration type.
    /// </summary>
    internal class CodeGeneratorDetector : ICodeGeneratorDetector
    {
        #region Fields

        private readonly List<CodeGenerator> generators = new List<CodeGenerator>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the detector with the code generators of this program.
        /// </summary>
        public CodeGeneratorDetector()
        {
            IEnumerable<Type> generatorTypes = typeof(CodeGeneratorDetector).Assembly.GetTypes()
                .Where(type => type.IsClass && !type.IsAbstract && typeof(ICodeGenerator).IsAssignableFrom(type))
                .OrderBy(type => type.FullName, StringComparer.Ordinal);
            foreach (Type generatorType in generatorTypes)
            {
                CodeGenerationProviderAttribute provider = CodeGenerationProviderAttribute.Of(generatorType);
                if (provider != null)
                {
                    this.generators.Add(new CodeGenerator(generatorType, provider));
                }
            }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public ICodeGenerator CreateCodeGenerator(string moduleDefinitionReference)
        {
            CodeGenerator generator = this.Find(moduleDefinitionReference);
            if (generator == null)
            {
                throw new CodeGenerationControllerException(string.Format(
                    CultureInfo.InvariantCulture,
                    "No code generator supports the module definition '{0}'.",
                    moduleDefinitionReference));
            }

            return (ICodeGenerator)Activator.CreateInstance(generator.Type);
        }

        /// <inheritdoc />
        public bool IsModuleConfigurationSupported(string definitionReference)
        {
            return this.Find(definitionReference) != null;
        }

        /// <summary>
        /// Gets the module definitions the code generators read, with the module configuration type to load them as.
        /// </summary>
        /// <param name="excludeReferencedModuleConfigurations">Whether to leave out the definitions the code
        /// generators only require besides their own.</param>
        /// <returns>The definition references and module configuration types, each definition once.</returns>
        public IEnumerable<KeyValuePair<string, Type>> GetSupportedModuleDefinitions(bool excludeReferencedModuleConfigurations = true)
        {
            IEnumerable<Type> moduleTypes = this.generators.Select(generator => generator.Provider.ModuleConfigurationType);
            if (!excludeReferencedModuleConfigurations)
            {
                moduleTypes = moduleTypes.Concat(this.generators.SelectMany(generator => generator.Provider.RequiredReferencedModuleConfigurationTypes));
            }

            return moduleTypes
                .Select(type => new KeyValuePair<string, Type>(CodeGenerationProviderAttribute.GetDefinitionReference(type), type))
                .GroupBy(entry => entry.Key, StringComparer.Ordinal)
                .Select(group => group.First())
                .ToList();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Finds the code generator of a module definition.
        /// </summary>
        /// <param name="definitionReference">The definition reference.</param>
        /// <returns>The code generator, or null.</returns>
        private CodeGenerator Find(string definitionReference)
        {
            return this.generators.FirstOrDefault(generator => string.Equals(generator.Provider.ModuleConfigurationDefinitionReference, definitionReference, StringComparison.Ordinal));
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// A code generator class and its attribute.
        /// </summary>
        private class CodeGenerator
        {
            /// <summary>
            /// Initializes a new entry.
            /// </summary>
            /// <param name="type">The code generator class.</param>
            /// <param name="provider">Its attribute.</param>
            public CodeGenerator(Type type, CodeGenerationProviderAttribute provider)
            {
                this.Type = type;
                this.Provider = provider;
            }

            /// <summary>Gets the code generator class.</summary>
            public Type Type { get; private set; }

            /// <summary>Gets its attribute.</summary>
            public CodeGenerationProviderAttribute Provider { get; private set; }
        }

        #endregion
    }
}
