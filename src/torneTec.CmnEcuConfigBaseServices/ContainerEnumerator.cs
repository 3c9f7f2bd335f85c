using System;
using System.Collections.Generic;
using System.Collections;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// Typesafe enumerator for container class. The implementation is based
  /// on the generic interface <see cref="IEnumerator&lt;T&gt;"/> and the non-generic
  /// interface <see cref="IEnumerator"/>.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  internal class ContainerEnumerator<I, T> : IEnumerator<I>, IEnumerator
    where T : ContainerBase, I, new()
  {
#region private fields
    /// <summary>
    /// GetFocusedContainers() is called again on every access, so the enumeration follows later
    /// changes to the container and is not a snapshot.
    /// </summary>
    ContainerBase container;
    int currentIndex = -1;
#endregion

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="container"></param>
    public ContainerEnumerator(ContainerBase container)
    {
      this.container = container;
      currentIndex = -1;
    }
#region IEnumerator Members

    object IEnumerator.Current
    {
      // Reading Current before MoveNext, or after MoveNext returned false, indexes with -1.
      get { return container.GetFocusedContainers()[currentIndex]; }
    }

#endregion
#region IEnumerator<T> Members

    /// <summary>
    /// 	Gets the element in the collection at the current position of the enumerator.
    /// </summary>
    public I Current
    {
      // The as-cast yields null when an element is not of type T.
      get { return container.GetFocusedContainers()[currentIndex] as T; }
    }

#endregion
#region IDisposable Members

    /// <summary>
    /// 	Releases all resources used by this <see cref="T:System.Collections.Generic.IEnumerator`1"/>.
    /// </summary>
    public void Dispose()
    {
      // After Dispose, MoveNext and Current throw NullReferenceException because container is
      // null.
      container = null;
    }

#endregion

    /// <summary>
    /// 	Advances the enumerator to the next element of the collection.
    /// </summary>
    /// <returns>
    /// 	true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.
    /// </returns>
    public bool MoveNext()
    {
      bool hasNext = true;
      currentIndex++;
      if (currentIndex < container.GetFocusedContainers().Count && container.GetFocusedContainers().Count > 0)
      {
        hasNext = true;
      }
      else
      {
        // Passing the end resets to -1, so the enumerator can be looped again without calling
        // Reset.
        currentIndex = -1;
        hasNext = false;
      }
      return hasNext;
    }

    /// <summary>
    /// 	Sets the enumerator to its initial position, which is before the first element in the collection.
    /// </summary>
    public void Reset()
    {
      currentIndex = -1;
    }
  }
}
