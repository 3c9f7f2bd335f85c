using System;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The objects owned by an object of the model, keyed by their ids.
    /// </summary>
    /// <typeparam name="T">The type of the elements.</typeparam>
    public interface IReadOnlyElementCollection<T> : ISimulationObject, IEnumerable<T>
        where T : ISimulationObject
    {
        /// <summary>Gets the number of elements.</summary>
        int Count { get; }

        /// <summary>Gets the element with the given id.</summary>
        /// <param name="key">The id of the element.</param>
        T this[Guid key] { get; }

        /// <summary>
        /// Checks whether the collection holds an element with the given id.
        /// </summary>
        /// <param name="key">The id of the element.</param>
        /// <returns>Whether the element is in the collection.</returns>
        bool Contains(Guid key);
    }
}
