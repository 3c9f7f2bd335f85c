using System;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.ModuleConfiguration
{
    /// <summary>
    /// Resolves references (absolute paths of containers) and tells whether a target lies in a module configuration of
    /// one module type, e.g. whether a port of the simulation frame refers to a signal of the Dap module.
    /// </summary>
    /// <typeparam name="TModule">The module configuration type, e.g. <c>IDap</c>.</typeparam>
    public class SingleModuleReferenceLookupTable<TModule>
        where TModule : IModule
    {
        #region Fields

        private readonly TModule module;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new lookup table.
        /// </summary>
        /// <param name="module">The module configuration.</param>
        public SingleModuleReferenceLookupTable(TModule module)
        {
            this.module = module;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the container a reference points to, if it lies in a module configuration of type
        /// <typeparamref name="TModule"/>.
        /// </summary>
        /// <typeparam name="T">The expected container type.</typeparam>
        /// <param name="reference">The reference.</param>
        /// <param name="referencingContainer">The container holding the reference; its module's module manager
        /// resolves references into other modules.</param>
        /// <param name="foundForSameModuleType">Set to true if the target lies in a module of type
        /// <typeparamref name="TModule"/>, false if in another module, null if the reference cannot be resolved.</param>
        /// <returns>The target, or null if it is not a <typeparamref name="T"/> in a module of type
        /// <typeparamref name="TModule"/>.</returns>
        public T GetContainerByReference<T>(string reference, IModuleContainer referencingContainer, out bool? foundForSameModuleType)
            where T : class
        {
            object target = this.module.GetReferenceTarget(reference);
            var container = referencingContainer as ContainerBase;
            if (target == null && container != null && container.Root != null)
            {
                target = container.Root.GetReferenceTarget(reference);
            }

            if (target == null)
            {
                foundForSameModuleType = null;
                return null;
            }

            object targetModule = target is ContainerBase targetContainer ? (object)targetContainer.Root : target;
            foundForSameModuleType = targetModule is TModule;
            return foundForSameModuleType.Value ? target as T : null;
        }

        #endregion
    }
}
