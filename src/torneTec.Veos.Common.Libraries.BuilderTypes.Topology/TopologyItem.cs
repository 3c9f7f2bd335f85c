using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// The base of the topology items: a name and an identifier.
    /// </summary>
    internal abstract class TopologyItem : ITopologyItem
    {
        #region Constructors

        /// <summary>
        /// Initializes a new item.
        /// </summary>
        /// <param name="name">The name of the item.</param>
        /// <param name="id">The identifier of the item.</param>
        protected TopologyItem(string name, Guid id)
        {
            this.Name = name;
            this.Id = id;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public string Name { get; private set; }

        /// <inheritdoc />
        public Guid Id { get; private set; }

        #endregion
    }
}
