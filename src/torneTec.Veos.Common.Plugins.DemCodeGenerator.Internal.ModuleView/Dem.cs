/*
 * Wraps a DEM module configuration in a view that answers the IDem contract for the code
 * generator. Name, definition references, description and implemented interface are copied once in
 * the constructor, so later setter calls change only this view and leave the wrapped configuration
 * untouched. FullImport, reference lookup and the two sub-containers are forwarded to the wrapped
 * object on every access.
 */
using System;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Internal.ModuleView
{
    class Dem : IDem, IModule
    {
        /// <summary>
        /// Wrapped configuration; every forwarded member reads from or writes to it.
        /// </summary>
        IDem moduleConfig;
        string name;
        string definitionReference;
        string refinedModuleDefinition;
        Type implementedInterface;
        string description;

        public Dem(IDem moduleConfig)
        {
            // Rejects null before any member of it is read.
            if (moduleConfig == null)
                throw new ArgumentNullException();
            this.moduleConfig = moduleConfig;
            // Snapshot taken here, so a later rename of the wrapped configuration does not show
            // through GetName.
            name = moduleConfig.GetName();
            definitionReference = moduleConfig.DefinitionReference;
            refinedModuleDefinition = moduleConfig.RefinedModuleDefinition;
            implementedInterface = moduleConfig.ImplementedInterface;
            description = moduleConfig.Description;
        }

        public string GetName()
        {
            return name;
        }

        /// <summary>
        /// Changes only the cached name; the wrapped configuration keeps its own name.
        /// </summary>
        public void SetName(string name)
        {
            this.name = name;
        }

        public object GetReferenceTarget(string reference)
        {
            return moduleConfig.GetReferenceTarget(reference);
        }

        public string DefinitionReference
        {
            get
            {
                return definitionReference;
            }
            set
            {
                definitionReference = value;
            }
        }

        public string RefinedModuleDefinition
        {
            get
            {
                return refinedModuleDefinition;
            }
            set
            {
                refinedModuleDefinition = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public Type ImplementedInterface
        {
            get
            {
                return implementedInterface;
            }
        }

        /// <summary>
        /// Unlike the cached properties, a write here goes straight to the wrapped configuration.
        /// </summary>
        public bool FullImport
        {
            get
            {
                return moduleConfig.FullImport;
            }
            set
            {
                moduleConfig.FullImport = value;
            }
        }

        public event ModuleChangedEventHandler ModuleChanged;

        public event ParameterChangedEventHandler ParameterChanged;

        /// <summary>
        /// Read from the wrapped configuration on each access, not cached at construction.
        /// </summary>
        public IDemConfigSet DemConfigSet
        {
            get { return this.moduleConfig.DemConfigSet; }
        }

        public IDemGeneral DemGeneral
        {
            get { return this.moduleConfig.DemGeneral; }
        }
    }
}
