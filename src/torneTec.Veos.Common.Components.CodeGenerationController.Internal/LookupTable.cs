using System.Collections;
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.Collections;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Internal
{
    /// <summary>
    /// A read-only table of values by key, filled once.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys.</typeparam>
    /// <typeparam name="TValue">The type of the values.</typeparam>
    internal class LookupTable<TKey, TValue> : ILookupTable<TKey, TValue>
    {
        #region Fields

        private readonly Dictionary<TKey, TValue> entries = new Dictionary<TKey, TValue>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new table.
        /// </summary>
        /// <param name="entries">The entries; a key given twice keeps its first value.</param>
        public LookupTable(IEnumerable<KeyValuePair<TKey, TValue>> entries)
        {
            foreach (KeyValuePair<TKey, TValue> entry in entries)
            {
                if (!this.entries.ContainsKey(entry.Key))
                {
                    this.entries.Add(entry.Key, entry.Value);
                }
            }
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public int Count
        {
            get { return this.entries.Count; }
        }

        /// <inheritdoc />
        public IEnumerable<TKey> Keys
        {
            get { return this.entries.Keys; }
        }

        /// <inheritdoc />
        public TValue this[TKey key]
        {
            get { return this.entries[key]; }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public bool ContainsKey(TKey key)
        {
            return this.entries.ContainsKey(key);
        }

        /// <inheritdoc />
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return this.entries.GetEnumerator();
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
