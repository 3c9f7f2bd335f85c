using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase
{
    /// <summary>
    /// The base of the code generators of the VPU frame: they also enter what their module provides (services,
    /// ports, bus connections) into the VPU topology (<see cref="UpdateVpuTopologyInternal"/>).
    /// </summary>
    /// <typeparam name="TModuleView">The type of the generator's view of its module configuration.</typeparam>
    public abstract class FrameCodeGeneratorBase<TModuleView> : CodeGeneratorBase<TModuleView>, IFrameCodeGenerator
    {
        #region Public Methods

        /// <inheritdoc />
        public bool UpdateVpuTopology(IVpuTopology vpuTopology)
        {
            return this.ModuleView != null && this.UpdateVpuTopologyInternal(vpuTopology);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Removes the items whose name is not among the given names, e.g. the ports no longer configured.
        /// </summary>
        /// <typeparam name="T">The type of the items.</typeparam>
        /// <param name="items">The items.</param>
        /// <param name="names">The names of the items to keep.</param>
        protected static void RemoveTopologyItemsWithoutNameReference<T>(ITopologyItemCollection<T> items, IEnumerable<string> names)
            where T : ITopologyItem
        {
            RemoveTopologyItemsWithoutNameReference(items, names, item => true);
        }

        /// <summary>
        /// Removes the items a filter selects whose name is not among the given names.
        /// </summary>
        /// <typeparam name="T">The type of the items.</typeparam>
        /// <param name="items">The items.</param>
        /// <param name="names">The names of the items to keep.</param>
        /// <param name="filter">Selects the items that may be removed.</param>
        protected static void RemoveTopologyItemsWithoutNameReference<T>(ITopologyItemCollection<T> items, IEnumerable<string> names, Func<T, bool> filter)
            where T : ITopologyItem
        {
            var kept = new HashSet<string>(names, StringComparer.Ordinal);
            foreach (T item in items.Where(item => filter(item) && !kept.Contains(item.Name)).ToList())
            {
                items.Remove(item);
            }
        }

        /// <summary>
        /// Enters what the module provides into the VPU topology.
        /// </summary>
        /// <param name="vpuTopology">The topology of the VPU.</param>
        /// <returns>Whether the topology was updated.</returns>
        protected abstract bool UpdateVpuTopologyInternal(IVpuTopology vpuTopology);

        #endregion
    }
}
