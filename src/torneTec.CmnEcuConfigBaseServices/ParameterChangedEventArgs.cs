using System;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// Event arguments for event <see cref="Module.ParameterChanged"/>.
  /// </summary>
  public class ParameterChangedEventArgs : EventArgs
  {
    private object item;
    private string defRef = string.Empty;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="item">
    /// The object containing the changes (either a <see cref="ParameterBase"/> of 
    /// a <see cref="ContainerBase"/> object).
    /// </param>
    public ParameterChangedEventArgs(object item)
    {
      this.item = item;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="item">
    /// The object containing the changes (either a <see cref="ParameterBase"/> of 
    /// a <see cref="ContainerBase"/> object).
    /// </param>
    /// <param name="defRef">
    /// The definition reference of the changed item.
    /// </param>
    public ParameterChangedEventArgs(object item, string defRef)
    {
      this.item = item;
      this.defRef = defRef;
    }

    /// <summary>
    /// The name of the parameter or container.
    /// </summary>
    public string ParameterName
    {
      get
      {
        string name = string.Empty;
        // IParameterInfo is tested first. Any item implementing it reports PropertyName, even if
        // it is also a ContainerBase.
        IParameterInfo parameter = item as IParameterInfo;
        if (parameter != null)
        {
          name = parameter.PropertyName;
        }
        else
        {
          ContainerBase container = item as ContainerBase;
          if (container != null)
          {
            name = container.Name;
            // Multi-value containers get " (collection) " appended, with spaces on both sides. For
            // example, "Foo" becomes "Foo (collection) ".
            if (container.ContainerType == EnumContainerType.MULTI_VALUE_CONTAINER)
            {
              name += " (collection) ";
            }
          }
        }
        // The result is an empty string when item is null or is neither an IParameterInfo nor a
        // ContainerBase.
        return name;
      }
    }
  }
}
