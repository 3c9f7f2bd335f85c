using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    /// <summary>
    /// The targets of a build manager. The list is synchronized on its build manager, and it is enumerated over a copy,
    /// so that the build thread can go through the targets while others are added or removed.
    /// </summary>
    internal class TargetBuilderList : ICollection<ITargetBuilder>
    {
        #region Fields

        private readonly BuildManagerPart owner;

        private readonly List<ITargetBuilder> targetBuilders = new List<ITargetBuilder>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the list.
        /// </summary>
        /// <param name="owner">The build manager the targets belong to.</param>
        public TargetBuilderList(BuildManagerPart owner)
        {
            this.owner = owner;
        }

        #endregion

        #region ICollection Members

        /// <summary>Gets the number of targets.</summary>
        public int Count
        {
            get
            {
                lock (this.owner)
                {
                    return this.targetBuilders.Count;
                }
            }
        }

        /// <summary>Gets whether the list is read-only: it is not.</summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Adds a target.
        /// </summary>
        /// <param name="item">The target.</param>
        public void Add(ITargetBuilder item)
        {
            lock (this.owner)
            {
                this.targetBuilders.Add(item);
            }
        }

        /// <summary>
        /// Removes all targets.
        /// </summary>
        public void Clear()
        {
            lock (this.owner)
            {
                this.targetBuilders.Clear();
            }
        }

        /// <summary>
        /// Gets whether the list holds a target.
        /// </summary>
        /// <param name="item">The target.</param>
        /// <returns>Whether the list holds it.</returns>
        public bool Contains(ITargetBuilder item)
        {
            lock (this.owner)
            {
                return this.targetBuilders.Contains(item);
            }
        }

        /// <summary>
        /// Copies the targets to an array.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="arrayIndex">The index in the array of the first target.</param>
        public void CopyTo(ITargetBuilder[] array, int arrayIndex)
        {
            lock (this.owner)
            {
                this.targetBuilders.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Removes a target.
        /// </summary>
        /// <param name="item">The target.</param>
        /// <returns>Whether it was removed.</returns>
        public bool Remove(ITargetBuilder item)
        {
            lock (this.owner)
            {
                return this.targetBuilders.Remove(item);
            }
        }

        /// <summary>
        /// Enumerates a copy of the targets.
        /// </summary>
        /// <returns>The enumerator.</returns>
        public IEnumerator<ITargetBuilder> GetEnumerator()
        {
            lock (this.owner)
            {
                return this.targetBuilders.ToArray().AsEnumerable().GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
