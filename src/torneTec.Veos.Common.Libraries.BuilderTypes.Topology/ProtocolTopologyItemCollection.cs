using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// Topology items of a bus protocol; an item added without protocol has <see cref="BusTopologyProtocol.NotSpecified"/>.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    internal class ProtocolTopologyItemCollection<T> : TopologyItemCollection<T>, IProtocolTopologyItemCollection<T>
        where T : ITopologyItem
    {
        #region Fields

        private readonly Func<string, Guid, BusTopologyProtocol, T> createItem;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new collection.
        /// </summary>
        /// <param name="createItem">Makes a new item of a name, identifier and protocol.</param>
        public ProtocolTopologyItemCollection(Func<string, Guid, BusTopologyProtocol, T> createItem)
            : base((name, id) => createItem(name, id, BusTopologyProtocol.NotSpecified))
        {
            this.createItem = createItem;
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public T AddNewItem(string name, Guid id, BusTopologyProtocol protocol)
        {
            T item = this.createItem(name, id, protocol);
            this.Add(item);
            return item;
        }

        #endregion
    }
}
