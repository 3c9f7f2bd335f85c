using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// Topology items in the order they were added; new items are made by a factory.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    internal class TopologyItemCollection<T> : ITopologyItemCollection<T>
        where T : ITopologyItem
    {
        #region Fields

        private readonly List<T> items = new List<T>();

        private readonly Func<string, Guid, T> createItem;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new collection.
        /// </summary>
        /// <param name="createItem">Makes a new item of a name and identifier.</param>
        public TopologyItemCollection(Func<string, Guid, T> createItem)
        {
            this.createItem = createItem;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public int Count
        {
            get { return this.items.Count; }
        }

        /// <inheritdoc />
        public T this[string name]
        {
            get { return this.items.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.Ordinal)); }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public T AddNewItem(string name, Guid id)
        {
            T item = this.createItem(name, id);
            this.items.Add(item);
            return item;
        }

        /// <inheritdoc />
        public void Add(T item)
        {
            if (!this.items.Contains(item))
            {
                this.items.Add(item);
            }
        }

        /// <inheritdoc />
        public bool Remove(T item)
        {
            return this.items.Remove(item);
        }

        /// <inheritdoc />
        public IEnumerator<T> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        #endregion

        #region Explicit Interface Methods

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
