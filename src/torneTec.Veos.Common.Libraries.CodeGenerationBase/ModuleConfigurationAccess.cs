using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase
{
    /// <summary>
    /// Finds module configurations by their definition reference among the modules assigned to a code generator. A
    /// code generator may read a module through its own copy of the definition interfaces (Dap reads DsSimFrame so):
    /// a module loaded as another type is then read again as the asked type, from its definition in the
    /// <c>ModuleDefinitions</c> folder beside the program.
    /// </summary>
    internal class ModuleConfigurationAccess : IModuleConfigurationAccess
    {
        #region Fields

        private readonly Func<IEnumerable<IModule>> getModules;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new access.
        /// </summary>
        /// <param name="getModules">Gets the modules assigned to the code generator.</param>
        public ModuleConfigurationAccess(Func<IEnumerable<IModule>> getModules)
        {
            this.getModules = getModules;
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public T GetModuleConfigurationByDefinitionReference<T>(string definitionReference, bool throwIfMissing = false)
        {
            IModule[] modules = this.getModules().Where(item => string.Equals(item.DefinitionReference, definitionReference, StringComparison.Ordinal)).ToArray();
            IModule module = modules.FirstOrDefault(item => item is T) ?? ReadAs(modules.OfType<Module>().FirstOrDefault(), typeof(T));
            if (module == null && throwIfMissing)
            {
                throw new CodeGeneratorException(string.Format(
                    CultureInfo.InvariantCulture,
                    "There is no module configuration of the definition '{0}'.",
                    definitionReference));
            }

            return module is T configuration ? configuration : default(T);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the shipped definition file of a module: the last part of its definition reference names it
        /// (<c>ModuleDefinitions/&lt;Name&gt;.arxml</c> beside the program).
        /// </summary>
        /// <param name="definitionReference">The definition reference of the module.</param>
        /// <returns>The path of the definition file.</returns>
        internal static string GetDefinitionFile(string definitionReference)
        {
            string name = definitionReference.Substring(definitionReference.LastIndexOf('/') + 1);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModuleDefinitions", name + ".arxml");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the values of a module into a new module class of another definition interface.
        /// </summary>
        /// <param name="module">The module; null for none.</param>
        /// <param name="interfaceType">The definition interface to read the module as.</param>
        /// <returns>The module read as the interface, or null if there is no module or it cannot be read so.</returns>
        private static IModule ReadAs(Module module, Type interfaceType)
        {
            if (module == null || !interfaceType.IsInterface || !typeof(IModule).IsAssignableFrom(interfaceType))
            {
                return null;
            }

            IModule copy = WrapperGenerator.CreateNewModuleClass(GetDefinitionFile(module.DefinitionReference), module.DefinitionReference, interfaceType, new ModuleManager(), out List<IMessage> messages);
            if (copy == null)
            {
                return null;
            }

            XmlExport.Export(new[] { module }, out XmlDocument values);
            return XmlImport.Import(values, copy) == EnumImportExportResult.Ok ? copy : null;
        }

        #endregion
    }
}
