using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base
{
	/// <summary>
	/// Each element is stored wrapped in a reference object keyed by the element's Id, and every
	/// wrapper receives the check function given at construction.
	/// </summary>
	internal class ReadOnlyReferenceCollection<TType> : IReadOnlyReferenceCollection<TType>
		where TType : class, ISimulationObject
	{
		private readonly IDictionary<Guid, ISimulationObjectReference<TType>> internalDictionary;
		private readonly Func<TType, bool> referenceCheck;

		public event PropertyChangedEventHandler PropertyChanged;

		public ReadOnlyReferenceCollection(Func<TType, bool> referenceCheck)
		{
			internalDictionary = new Dictionary<Guid, ISimulationObjectReference<TType>>();
			this.referenceCheck = referenceCheck;
		}

		/// <summary>
		/// With no check function, each wrapper receives null, and SimulationObjectReference
		/// decides how it then validates.
		/// </summary>
		public ReadOnlyReferenceCollection() : this(null)
		{
		}

		#region Implementation of Id

		public Guid Id
		{
			get;
			set;
		}

		#endregion

		#region Implementation of IsDirty

		public bool IsDirty
		{
			get;
			set;
		}

		#endregion

		#region Implementation of INotifyDirty

		/// <summary>
		/// Notifies the dirty flag of this instance.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> provided by <see cref="INotifyPropertyChanged.PropertyChanged"/></param>
		public void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			IsDirty = true;
		}

		#endregion

		#region Implementation of IEnumerable

		/// <summary>
		/// Gets the number of elements in the collection.
		/// </summary>
		/// <value>
		/// The number of elements in the collection. 
		/// </value>
		public int Count
		{
			get { return internalDictionary.Count; }
		}

		/// <summary>
		/// Gets the <typeparamref name="TType" /> with the specified key.
		/// </summary>
		/// <exception cref="IndexOutOfRangeException">If key is not in the collection.</exception>
		/// <param name="key">The key of the element to access.</param>
		public TType this[Guid key]
		{
			get
			{
				// A missing key and a null stored entry both throw IndexOutOfRangeException
				// carrying the key, where the element collection throws KeyNotFoundException.
				if ((!internalDictionary.ContainsKey(key)) || (internalDictionary[key] == null))
				{
					throw new IndexOutOfRangeException(key.ToString());
				}

				return internalDictionary[key].Reference;
			}
		}

		/// <summary>
		/// Determines whether the collection contains an element with the specified key.
		/// </summary>
		/// <param name="key">The key of the element to search.</param>
		/// <returns>
		/// True, if the collection contains the element, otherwise false.
		/// </returns>
		public bool Contains(Guid key)
		{
			return internalDictionary.ContainsKey(key);
		}

		/// <summary>
		/// Checks every stored reference and removes it from the collection, if the target of the reference could not be fetched
		/// </summary>
		public void CheckAndRemoveInvalidReferences()
		{
			// Invalid keys are gathered first and removed afterwards, because removing from a
			// dictionary while enumerating it throws InvalidOperationException.
			IList<Guid> invalidGuids = new List<Guid>();
			foreach (var guidReference in internalDictionary)
			{
				// An entry is invalid if its wrapper is null, its target is null, or the wrapper
				// reports it invalid; the null tests come first so IsReferenceValid is only called
				// on a wrapper with a target.
				if (guidReference.Value == null)
				{
					invalidGuids.Add(guidReference.Key);
					continue;
				}
				if (default(TType) == guidReference.Value.Reference)
				{
					invalidGuids.Add(guidReference.Key);
					continue;
				}

				if (!guidReference.Value.IsReferenceValid())
				{
					invalidGuids.Add(guidReference.Key);
				}
			}

			foreach (Guid invalidGuid in invalidGuids)
			{
				Remove(invalidGuid);
			}
		}
		#endregion

		#region Implementation of IEnumerator

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator<TType> GetEnumerator()
		{
			// Yields the referenced targets rather than the wrappers, lazily over the live
			// dictionary.
			return internalDictionary.Values.Select(reference => reference.Reference).GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
		/// </returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Add(TType element)
		{
			// Unlike the element collection there is no guard, so a null element throws
			// NullReferenceException and a duplicate Id throws ArgumentException from
			// Dictionary.Add.
			internalDictionary.Add(element.Id, new SimulationObjectReference<TType>(referenceCheck, element));
		}

		public void Remove(Guid id)
		{
			internalDictionary.Remove(id);
		}

		public void Remove(TType element)
		{
			internalDictionary.Remove(element.Id);
		}

		#endregion
	}
}
