using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base
{
	/// <summary>
	/// Elements are keyed by their own Id, so the collection holds at most one element per Id, and
	/// enumeration follows the dictionary's value order.
	/// </summary>
	internal class ReadOnlyElementCollection<TType> : IReadOnlyElementCollection<TType>
		where TType : ISimulationObject
	{
		private readonly IDictionary<Guid, TType> internalDictionary;

		public event PropertyChangedEventHandler PropertyChanged;

		public ReadOnlyElementCollection()
		{
			internalDictionary = new Dictionary<Guid, TType>();
		}

		#region implementation of IGuid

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
			// Any reported change marks the collection dirty; nothing here ever resets the flag.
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
		/// <exception cref="KeyNotFoundException">If key is not in the collection.</exception>
		/// <param name="key">The key of the element to access.</param>
		public TType this[Guid key]
		{
			// An unknown key throws KeyNotFoundException from the dictionary indexer.
			get { return internalDictionary[key]; }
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
			// Enumerates the live value collection, so adding or removing while iterating throws
			// InvalidOperationException.
			return internalDictionary.Values.GetEnumerator();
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
			// A null element is ignored rather than rejected with an exception.
			if (element == null)
			{
				return;
			}

			// A second element with an Id already present is ignored and the first one stays;
			// without this check Dictionary.Add would throw ArgumentException.
			if (Contains(element.Id))
			{
				return;
			}

			internalDictionary.Add(element.Id, element);
		}

		public void Clear()
		{
			internalDictionary.Clear();
		}

		public void Remove(Guid id)
		{
			// Removing an Id that is not present does nothing.
			internalDictionary.Remove(id);
		}

		public void Remove(TType element)
		{
			if (element == null)
			{
				return;
			}
			internalDictionary.Remove(element.Id);
		}

		#endregion
	}
}
