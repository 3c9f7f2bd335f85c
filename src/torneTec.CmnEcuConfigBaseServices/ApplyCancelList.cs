using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// List class that assists <see cref="ApplyCancel"/> and <see cref="Root"/> classes.
  /// </summary>
  /// <typeparam name="T">Type of the list item which also supports the
  /// <see cref="IApplyCancel"/> and <see cref="ISynchronizable"/>interface
  /// </typeparam>
  public class ApplyCancelList<T> : IApplyCancelList, IList<T>, IList, IApplyCancel
    where T : ISynchronizable, IApplyCancel
  {
    /// <summary>
    /// Null root means a plain list with no apply/cancel support: every operation then goes
    /// straight to list.
    /// </summary>
    Module root;
    /// <summary>
    /// With a root, list holds the applied items. In Experiment mode, reads and edits use list
    /// directly.
    /// </summary>
    private System.Collections.Generic.List<T> list;
    /// <summary>
    /// Outside Experiment mode, reads and edits go to shadowList until Apply copies it into list or
    /// Cancel discards it.
    /// </summary>
    System.Collections.Generic.List<T> shadowList;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="root">The root container reference</param>
    public ApplyCancelList(Module root)
    {
      this.root = root;
      list = new List<T>();
      shadowList = new List<T>();
    }

    /// <summary>
    /// Returns a reference to the root container
    /// </summary>
    public Module Root
    {
      get
      {
        return root;
      }
    }

    /// <summary>
    /// Notifies the root container about changes of the list.
    /// </summary>
    private void markListChanged()
    {
      if (root != null)
        root.AddChangedContainers(this);
    }

    #region IApplyCancel Members

    /// <summary>
    /// Performs the apply function.
    /// </summary>
    public void Apply()
    {
      // Without a root there is nothing to reconcile and no changed-parameter bookkeeping to
      // update.
      if (root == null)
      {
        return;
      }
      bool isMatch;
      // In Experiment mode list is authoritative. Items in shadowList but missing from list are
      // taken off the root's changed parameters before shadowList is replaced.
      if (root.CurrentOperationMode == OperationMode.Experiment)
      {
        foreach (T refItem in shadowList)
        {
          isMatch = false;
          foreach (T item in list)
          {
            // Matching uses T.Equals, so two distinct objects that compare equal count as the same
            // item. The nested loop costs shadowList.Count times list.Count comparisons.
            if (item.Equals(refItem))
            {
              isMatch = true;
              break;
            }
          }
          if (!isMatch)
          {
            root.RemoveChangedParameters(refItem);
          }
        }
        // A new copy keeps later edits to list from also showing up in shadowList.
        shadowList = new List<T>(list);
        
      }
      else
      {
        // Outside Experiment mode shadowList is authoritative. Items in list that are not in
        // shadowList are removed from the root's changed parameters, then list becomes a copy of
        // shadowList.
        bool isItMatch;
        foreach (T item in list)
        {
          isItMatch = false;
          foreach (T refItem in shadowList)
          {
            if (refItem.Equals(item))
            {
              isItMatch = true;
              break;
            }
          }
          if (!isItMatch)
          {
            root.RemoveChangedParameters(item);
          }
        }
        list = new List<T>(shadowList);
      }
    }

    /// <summary>
    /// Performs the cancel function.
    /// </summary>
    public void Cancel()
    {
      // Cancel does not check root or the mode. It always drops pending shadowList edits by
      // recopying list.
      shadowList = new List<T>(list);
    }

    #endregion

    #region IList<T> Members

    /// <summary>
    /// Adds an object to the end of the list
    /// </summary>
    /// <param name="item">The object to be added</param>
    public void Add(T item)
    {
      // Set the root changed or unchanged list item
      item.Init(root);

      // Init runs before this check, so it also receives a null root.
      if (root == null)
      {
        // only one list without apply and cancel support
        list.Add(item);
      }
      else
      {
        // Experiment mode adds to both lists, so the item is visible at once and is not dropped by
        // the next Apply.
        if (root.CurrentOperationMode == OperationMode.Experiment)
        {
          list.Add(item);
          shadowList.Add(item);
        }
        else
        {
          // Outside Experiment mode the item stays pending in shadowList until Apply.
          shadowList.Add(item);
        }
        markListChanged();
      }
    }

    /// <summary>
    /// Removes all objects from the list
    /// </summary>
    public void Clear()
    {
      if (root == null)
      {
        list.Clear();
      }
      else
      {
        if (root.CurrentOperationMode == OperationMode.Experiment)
        {
          list.Clear();
          shadowList.Clear();
        }
        else
        {
          shadowList.Clear();
        }
        markListChanged();
      }
    }

    /// <summary>
    /// Checks for <paramref name="item">item exists in the list
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public bool Contains(T item)
    {
      // Every read uses the same test as the writes, so callers see the list they just edited.
      // Changing the mode between calls switches the list that is seen.
      if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
        return list.Contains(item);
      else
        return shadowList.Contains(item);
    }
    /// <summary>
    /// Copies all objects of the list to the array.
    /// </summary>
    /// <param name="array">The array to receive the list items</param>
    /// <param name="arrayIndex">Array index where the objects are stored.</param>
    public void CopyTo(T[] array, int arrayIndex)
    {
      if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
        list.CopyTo(array, arrayIndex);
      else
        shadowList.CopyTo(array, arrayIndex);
    }
    /// <summary>
    /// Gets the actual number of objects.
    /// </summary>
    public int Count
    {
      get
      {
        if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
          return list.Count;
        else
          return shadowList.Count;
      }
    }
    /// <summary>
    /// No implementation
    /// </summary>
    public bool IsReadOnly
    {
      get { return false; }
    }
    /// <summary>
    /// Removes the specified item from the list
    /// </summary>
    /// <param name="item">Item to remove</param>
    /// <returns>true: item found and removed, false: item not found in the list</returns>
    public bool Remove(T item)
    {
      bool found = false;
      if (root == null)
      {
        found = list.Remove(item);
      }
      else
      {
        if (root.CurrentOperationMode == OperationMode.Experiment)
        {
          found = list.Remove(item);
          found = shadowList.Remove(item);
        }
        else
        {
          found = shadowList.Remove(item);
        }
        // The root is notified whether or not the item was found.
        markListChanged();
      }
      return found;
    }
    #endregion

    #region IEnumerable<T> Members
    /// <summary>
    /// Returns an enumerator for the list.
    /// </summary>
    /// <returns></returns>
    public IEnumerator<T> GetEnumerator()
    {
      if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
        return list.GetEnumerator();
      else
        return shadowList.GetEnumerator();
    }
    #endregion

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
        return list.GetEnumerator();
      else
        return shadowList.GetEnumerator();
    }

    #endregion

    #region IList<T> Members

    /// <summary>
    /// Returns the list index of the object
    /// </summary>
    /// <param name="item">The object in the list.</param>
    /// <returns>The list index</returns>
    public int IndexOf(T item)
    {
      if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
        return list.IndexOf(item);
      else
        return shadowList.IndexOf(item);
    }
    /// <summary>
    /// Inserts the item to the list at the specified index
    /// </summary>
    /// <param name="index">Insertion position</param>
    /// <param name="item">Object to insert</param>
    public void Insert(int index, T item)
    {
      // markListChanged below checks root itself, so calling it here with a null root does
      // nothing.
      if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
        list.Insert(index, item);
      else
        shadowList.Insert(index, item);
      markListChanged();
    }


    /// <summary>
    /// Removes the object located at the specified index.
    /// Due to the fact that the removing is managed by an extra list, the user must
    /// be not sure that the removed object exists in the actual list as well.
    /// This can lead to an inconsitency.
    /// </summary>
    /// <param name="index">List index</param>
    public void RemoveAt(int index)
    {
      // The index refers to whichever list Count and the indexer expose in the current mode.
      if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
        list.RemoveAt(index);
      else
        shadowList.RemoveAt(index);
      markListChanged();
    }
    /// <summary>
    /// Indexer for accessing the list items.
    /// </summary>
    /// <param name="index">Index of the item</param>
    /// <returns>Reference to the list item.</returns>
    public T this[int index]
    {
      get
      {
        if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
          return list[index];
        else
          return shadowList[index];
      }
      set
      {
        if (root == null || root.CurrentOperationMode == OperationMode.Experiment)
          list[index] = value;
        else
          shadowList[index] = value;
        markListChanged();
      }
    }

    #endregion

    #region IList Members

    /// <summary>
    /// Adds an<see cref="Object"/> to the end of the actual list. The object must be
    /// of type T
    /// </summary>
    /// <param name="value">The object to add</param>
    /// <returns>The index of the added  object</returns>
    public int Add(object value)
    {
      // The cast throws InvalidCastException when value is not a T.
      Add((T)value);
      // IndexOf returns the first equal item. If an equal item was already present, the result is
      // that earlier index, not the appended position.
      return IndexOf(value);
    }
    /// <summary>
    /// Checks for <paramref name="value">exists in the actual list
    /// </summary>
    /// <returns></returns>
    public bool Contains(object value)
    {
      return Contains((T)value);
    }
    /// <summary>
    /// Searches for the <paramref name="value">value</paramref> within the list
    /// </summary>
    /// <param name="value">Object to search for in the list</param>
    /// <returns>The index of the the first occurence in the list</returns>
    public int IndexOf(object value)
    {
      return IndexOf((T)value);
    }
    /// <summary>
    /// Inserts the object to the list at the specified index. If the root is null
    /// the changes will take effect directly to the list. If the current operation mode
    /// is OperationMode.Experiment, the changes also applies directly to the list. Otherwise,
    /// an extra list is used which contains the temporary changes.
    /// </summary>
    /// <param name="index">Insertion position in the list</param>
    /// <param name="value">The object to insert</param>
    public void Insert(int index, object value)
    {
      Insert(index, (T)value);
    }
    /// <summary>
    /// No implementation
    /// </summary>
    public bool IsFixedSize
    {
      get { return false; }
    }

    /// <summary>
    /// Removes the object from the list
    /// </summary>
    /// <param name="value"></param>
    public void Remove(object value)
    {
      Remove((T)value);
    }
    /// <summary>
    /// Returns a reference to the the list item for the specified index.
    /// </summary>
    /// <param name="index">Index of the list item</param>
    /// <returns>Reference to the item</returns>
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (T)value;
      }
    }

    #endregion

    #region ICollection Members

    /// <summary>
    /// Copies the list to the array.
    /// </summary>
    /// <param name="array">The array to receive the list items.</param>
    /// <param name="index">Array index where the first item will be stored</param>
    public void CopyTo(Array array, int index)
    {
      // The cast throws InvalidCastException unless array is actually a T[]. A generic Array of
      // another element type cannot be used.
      CopyTo((T[])array, index);
    }
    /// <summary>
    /// No implementation
    /// </summary>
    public bool IsSynchronized
    {
      get { return false; }
    }
    /// <summary>
    /// No implementation
    /// </summary>
    public object SyncRoot
    {
      // Code that locks on SyncRoot will fail here. Synchronization must be done outside this
      // list.
      get { throw new NotSupportedException(); }
    }

    #endregion
  }

}
