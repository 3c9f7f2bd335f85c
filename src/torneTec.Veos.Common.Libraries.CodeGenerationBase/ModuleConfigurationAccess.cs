using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase
{
    /// <summary>
    /// Finds module configurations by their definition reference among the modules assigned to a code generator.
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
            IModule module = this.getModules().FirstOrDefault(item => item is T && string.Equals(item.DefinitionReference, definitionReference, StringComparison.Ordinal));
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
    }
}
