using System;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// The items of a topology element, found by name.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public interface ITopologyItemCollection<T> : IEnumerable<T>
        where T : ITopologyItem
    {
        /// <summary>Gets the number of items.</summary>
        int Count { get; }

        /// <summary>
        /// Gets the item of a name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The item, or null if there is none of this name.</returns>
        T this[string name] { get; }

        /// <summary>
        /// Creates a new item and adds it.
        /// </summary>
        /// <param name="name">The name of the item.</param>
        /// <param name="id">The identifier of the item.</param>
        /// <returns>The new item.</returns>
        T AddNewItem(string name, Guid id);

        /// <summary>
        /// Adds an existing item (e.g. a bus message a connector receives); an item already in the collection is not
        /// added twice.
        /// </summary>
        /// <param name="item">The item.</param>
        void Add(T item);

        /// <summary>
        /// Removes an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>Whether the item was in the collection.</returns>
        bool Remove(T item);
    }
}
