using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.BuilderTypes.Collections;
using torneTec.Veos.Common.Libraries.CodeGenerationBase;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
using torneTec.Veos.Common.Plugins.XcpCodeGenerator.Definition;
using Severity = torneTec.Veos.Common.Libraries.VeosTypes.Severity;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Loads the ECU configuration of a V-ECU container: each module configuration (AUTOSAR 3 MODULE-CONFIGURATION) of
    /// its values files becomes a typed module of the shipped module definition
    /// (&lt;program folder&gt;/ModuleDefinitions/&lt;module&gt;.arxml), all in one module manager. A module gets the
    /// interface its code generator reads it through (the code generation controller's table), the XCP service's
    /// module (DsXCP) the interface of its definition (<see cref="IDsXCP"/>); a module no one reads gets none.
    /// </summary>
    internal class EcuConfigurationLoader
    {
        #region Fields

        private readonly ModuleManager moduleManager = new ModuleManager();

        private readonly ILookupTable<string, Type> interfaces;

        private readonly ICollection<string> generatedDefinitions;

        private readonly string xcpDefinitionReference = CodeGenerationProviderAttribute.GetDefinitionReference(typeof(IDsXCP));

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the loader.
        /// </summary>
        /// <param name="controller">The code generation controller, which knows the modules the code generators read.</param>
        public EcuConfigurationLoader(ICodeGenerationController controller)
        {
            this.interfaces = controller.SupportedCodeGeneratorMetaInfo;
            this.generatedDefinitions = controller.GetSupportedDefinitionReferences();
            this.GeneratedModules = new List<IModule>();
            this.ReferencedModules = new List<IModule>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the modules whose code is generated: those a code generator generates, and those no code generator
        /// supports (the code generation reports them).
        /// </summary>
        public IList<IModule> GeneratedModules { get; private set; }

        /// <summary>Gets the modules the code generators only read (e.g. EcuC).</summary>
        public IList<IModule> ReferencedModules { get; private set; }

        /// <summary>Gets the module of the XCP service, or null if the ECU configuration has none.</summary>
        public IDsXCP Xcp { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the module configurations of values files. A module configuration without a shipped module definition
        /// is left out with a warning; one whose definition or values cannot be read is reported as an error.
        /// </summary>
        /// <param name="valuesFiles">The values files.</param>
        /// <returns>Whether every module configuration with a shipped definition was loaded.</returns>
        public bool Load(IEnumerable<string> valuesFiles)
        {
            bool loaded = true;
            foreach (string valuesFile in valuesFiles)
            {
                var document = new XmlDocument { XmlResolver = null };
                try
                {
                    document.Load(valuesFile);
                }
                catch (XmlException e)
                {
                    new ModuleConfigurationCannotBeLoadedMessage(Severity.Error, valuesFile, string.Empty, e.Message).Submit();
                    loaded = false;
                    continue;
                }

                foreach (XmlNode values in document.GetElementsByTagName("MODULE-CONFIGURATION"))
                {
                    loaded &= this.Load(valuesFile, values);
                }
            }

            return loaded;
        }

        /// <summary>
        /// Creates a module with the shipped module definition, without values, as the module of the XCP service when
        /// the ECU configuration has none.
        /// </summary>
        /// <returns>The module.</returns>
        /// <exception cref="SystemBuilderException">The module definition cannot be read.</exception>
        public IDsXCP CreateXcp()
        {
            List<IMessage> messages;
            IModule module = WrapperGenerator.CreateNewModuleClass(ModuleConfigurationAccess.GetDefinitionFile(this.xcpDefinitionReference), this.xcpDefinitionReference, typeof(IDsXCP), this.moduleManager, out messages);
            if (module == null)
            {
                throw new SystemBuilderException("The XCP service's module definition cannot be read: " + Describe(messages));
            }

            return (IDsXCP)module;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads a module configuration into a typed module and sorts it.
        /// </summary>
        private bool Load(string valuesFile, XmlNode values)
        {
            XmlNode referenceNode = values["DEFINITION-REF"];
            string definitionReference = referenceNode == null ? string.Empty : referenceNode.InnerText.Trim();
            string definitionFile = ModuleConfigurationAccess.GetDefinitionFile(definitionReference);
            if (!File.Exists(definitionFile))
            {
                new ModuleConfigurationCannotBeLoadedMessage(Severity.Warning, valuesFile, definitionReference, "No module definition is shipped for it; it is left out.").Submit();
                return true;
            }

            bool isXcp = definitionReference == this.xcpDefinitionReference;
            Type moduleInterface = isXcp ? typeof(IDsXCP) : this.interfaces.ContainsKey(definitionReference) ? this.interfaces[definitionReference] : null;
            List<IMessage> messages;
            IModule module = moduleInterface == null
                ? WrapperGenerator.CreateNewModuleClass(definitionFile, definitionReference, this.moduleManager, out messages)
                : WrapperGenerator.CreateNewModuleClass(definitionFile, definitionReference, moduleInterface, this.moduleManager, out messages);
            if (module == null)
            {
                new ModuleConfigurationCannotBeLoadedMessage(Severity.Error, valuesFile, definitionReference, Describe(messages)).Submit();
                return false;
            }

            if (XmlImport.Import(values, module) == EnumImportExportResult.Error)
            {
                new ModuleConfigurationCannotBeLoadedMessage(Severity.Error, valuesFile, definitionReference, Describe(((Module)module).ImportExportResult.Messages)).Submit();
                return false;
            }

            if (isXcp)
            {
                this.Xcp = (IDsXCP)module;
            }
            else if (moduleInterface != null && !this.generatedDefinitions.Contains(definitionReference))
            {
                this.ReferencedModules.Add(module);
            }
            else
            {
                this.GeneratedModules.Add(module);
            }

            return true;
        }

        /// <summary>
        /// Describes the messages of the ECU configuration services: each message's kind and parameters.
        /// </summary>
        private static string Describe(IEnumerable<IMessage> messages)
        {
            return string.Join("; ", messages.Select(message => message.GetType().Name + ": " + string.Join(", ", message.Parameters.Select(parameter => parameter.Value))));
        }

        #endregion
    }
}
