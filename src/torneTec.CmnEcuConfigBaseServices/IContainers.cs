using System.Collections;
using System.Collections.Generic;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// A list of containers of one definition (lower and upper multiplicity other than 1..1),
    /// seen through the containers' interface type.
    /// </summary>
    /// <typeparam name="I">The interface of the containers.</typeparam>
    public interface IContainers<I> : IList<I>, IList, IMultiValueContainer
    {
        #region Members present in both list interfaces

        /// <summary>
        /// Gets the number of containers.
        /// </summary>
        new int Count { get; }

        /// <summary>
        /// Gets or sets the container at the given index.
        /// </summary>
        /// <param name="index">Index of the container.</param>
        new I this[int index] { get; set; }

        /// <summary>
        /// Gets a value indicating whether the list is read only.
        /// </summary>
        new bool IsReadOnly { get; }

        /// <summary>
        /// Removes all containers.
        /// </summary>
        new void Clear();

        /// <summary>
        /// Removes the container at the given index.
        /// </summary>
        /// <param name="index">Index of the container.</param>
        new void RemoveAt(int index);

        #endregion

        #region Container handling

        /// <summary>
        /// Creates a new container with a name that is unique in this list.
        /// </summary>
        /// <param name="name">Wanted name, or null for the definition's short name.</param>
        /// <returns>The new container.</returns>
        I AddNew(string name);

        /// <summary>
        /// Gets a container by its short name.
        /// </summary>
        /// <param name="name">Short name of the container.</param>
        /// <returns>The container, or null if there is none of this name.</returns>
        I GetContainerByName(string name);

        /// <summary>
        /// Tells whether no container of the list has the given name.
        /// </summary>
        /// <param name="name">The name to check.</param>
        /// <returns>true if the name is not empty and not used in the list.</returns>
        bool IsUniqueName(string name);

        /// <summary>
        /// Gets the short names of the containers.
        /// </summary>
        string[] Names { get; }

        #endregion
    }
}
