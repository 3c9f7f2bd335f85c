using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Collections
{
    /// <summary>
    /// A read-only table of values by key.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys.</typeparam>
    /// <typeparam name="TValue">The type of the values.</typeparam>
    public interface ILookupTable<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        /// <summary>Gets the number of entries.</summary>
        int Count { get; }

        /// <summary>Gets the keys.</summary>
        IEnumerable<TKey> Keys { get; }

        /// <summary>
        /// Gets the value of a key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The value.</returns>
        TValue this[TKey key] { get; }

        /// <summary>
        /// Tells whether the table has a key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Whether the key is in the table.</returns>
        bool ContainsKey(TKey key);
    }
}
