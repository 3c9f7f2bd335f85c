using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// Topology items that belong to a bus protocol (buses, bus connectors).
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public interface IProtocolTopologyItemCollection<T> : ITopologyItemCollection<T>
        where T : ITopologyItem
    {
        /// <summary>
        /// Creates a new item of a protocol and adds it.
        /// </summary>
        /// <param name="name">The name of the item.</param>
        /// <param name="id">The identifier of the item.</param>
        /// <param name="protocol">The bus protocol.</param>
        /// <returns>The new item.</returns>
        T AddNewItem(string name, Guid id, BusTopologyProtocol protocol);
    }
}
