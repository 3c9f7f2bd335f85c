using System;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// References to objects of the model that are owned elsewhere, keyed by their ids.
    /// </summary>
    /// <typeparam name="T">The type of the referenced objects.</typeparam>
    public interface IReadOnlyReferenceCollection<T> : ISimulationObject, IEnumerable<T>, IReferenceHolder
        where T : class, ISimulationObject
    {
        /// <summary>Gets the number of references.</summary>
        int Count { get; }

        /// <summary>Gets the referenced object with the given id.</summary>
        /// <param name="key">The id of the object.</param>
        T this[Guid key] { get; }

        /// <summary>
        /// Checks whether the collection references an object with the given id.
        /// </summary>
        /// <param name="key">The id of the object.</param>
        /// <returns>Whether the object is referenced.</returns>
        bool Contains(Guid key);
    }
}
