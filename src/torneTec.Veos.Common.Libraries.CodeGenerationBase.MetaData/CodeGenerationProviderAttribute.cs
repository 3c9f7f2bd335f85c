using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData
{
    /// <summary>
    /// Marks a code generator and names the module configuration type (an interface marked with
    /// <see cref="DefinitionRefAttribute"/>) it generates code for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class CodeGenerationProviderAttribute : Attribute
    {
        #region Constructors

        /// <summary>
        /// Initializes a new attribute.
        /// </summary>
        /// <param name="moduleConfigurationType">The module configuration type the generator generates code for.</param>
        /// <param name="name">The name of the generator.</param>
        public CodeGenerationProviderAttribute(Type moduleConfigurationType, string name)
        {
            this.ModuleConfigurationType = moduleConfigurationType;
            this.Name = name;
            this.RequiredReferencedModuleConfigurationTypes = new Type[0];
        }

        #endregion

        #region Properties

        /// <summary>Gets the module configuration type the generator generates code for.</summary>
        public Type ModuleConfigurationType { get; private set; }

        /// <summary>Gets the name of the generator.</summary>
        public string Name { get; private set; }

        /// <summary>Gets or sets the module configuration types the generator also reads and requires.</summary>
        public Type[] RequiredReferencedModuleConfigurationTypes { get; set; }

        /// <summary>Gets the definition reference of the module configuration type.</summary>
        public string ModuleConfigurationDefinitionReference
        {
            get { return GetDefinitionReference(this.ModuleConfigurationType); }
        }

        /// <summary>Gets the definition references of the required module configuration types.</summary>
        public IList<string> RequiredModuleConfigurationDefinitionReferences
        {
            get { return this.RequiredReferencedModuleConfigurationTypes.Select(GetDefinitionReference).ToList().AsReadOnly(); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the attribute of a code generator class.
        /// </summary>
        /// <param name="generatorType">The class.</param>
        /// <returns>The attribute, or null if the class is no code generator.</returns>
        public static CodeGenerationProviderAttribute Of(Type generatorType)
        {
            return (CodeGenerationProviderAttribute)GetCustomAttribute(generatorType, typeof(CodeGenerationProviderAttribute), false);
        }

        /// <summary>
        /// Gets the definition reference of a module configuration type from its <see cref="DefinitionRefAttribute"/>.
        /// </summary>
        /// <param name="moduleConfigurationType">The module configuration type.</param>
        /// <returns>The definition reference, e.g. <c>/torneTec_Sim/Det</c>.</returns>
        public static string GetDefinitionReference(Type moduleConfigurationType)
        {
            var definitionRef = (DefinitionRefAttribute)moduleConfigurationType.GetCustomAttributes(typeof(DefinitionRefAttribute), false).FirstOrDefault();
            if (definitionRef == null)
            {
                throw new CodeGeneratorException(string.Format(
                    CultureInfo.InvariantCulture,
                    "The module configuration type '{0}' has no definition reference.",
                    moduleConfigurationType.FullName));
            }

            return definitionRef.Text;
        }

        #endregion
    }
}
