using System;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// Class <see cref="ParameterBase"/> serves as base class  for all parameters.
  /// </summary>
  public abstract class ParameterBase : IParameterInfo, IApplyCancel
  {
    /// <summary>
    /// root stays null when no parent is given at construction. NotifyChanges then records nothing
    /// until SetRoot or the Root setter assigns one.
    /// </summary>
    protected Module root;
    protected IContainerHome parent;
    protected Guid sourceGuid;
    /// <summary>
    /// The empty default is overwritten by the constructor argument, which may be null.
    /// </summary>
    protected string propertyName = string.Empty;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parent">The parent container.</param>
    /// <param name="propertyName">Name of the property set within the context of the 
    /// MCG Core</param>
    public ParameterBase(IContainerHome parent, string propertyName)
    {
      this.parent = parent;
      // root is copied from the parent only here. Later SetParent or Parent assignments do not
      // update it, so SetRoot must be called separately.
      if (this.parent != null)
        root = parent.Root;
      this.propertyName = propertyName;
    }

    /// <summary>
    /// Returns the value of the parameter.
    /// </summary>
    /// <returns>The parameter value.</returns>
    public abstract object GetParameterValue();

    /// <summary>
    /// Sets the value of the parameter.
    /// </summary>
    /// <param name="value">The new parameter value.</param>
    public abstract void SetParameterValue(object value);

    /// <summary>
    /// Property for accessing the name of the property set within the context of the 
    /// MCG Core.
    /// </summary>
    /// <remarks>This parameter alternatively applies if the parameter is part of a container.
    /// In this case the property name is <b>not</b> the name of the parameter item.
    /// To get the name of the parameter item use the <see cref="IContainerHome.Name"/> 
    /// property.</remarks>
    [System.ComponentModel.Browsable(false)]
    public string PropertyName
    {
      get
      {
        return propertyName;
      }
    }

    /// <summary>
    /// 	Gets or sets a GUID of the source.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Guid SourceGuid
    {
      get
      {
        return sourceGuid;
      }
      set
      {
        sourceGuid = value;
      }
    }

    /// <summary>
    /// 	Gets or sets a reference to the parent container.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public IContainerHome Parent
    {
      get
      {
        return parent;
      }
      set
      {
        parent = value;
      }
    }

    /// <summary>
    /// Sets the root container.
    /// </summary>
    /// <param name="root">The reference to the root container.</param>
    public void SetRoot(Module root)
    {
      // SetRoot and the Root setter write the same field.
      this.root = root;
    }

    /// <summary>
    /// Sets the parent container.
    /// </summary>
    /// <param name="parent">The reference to the parent container.</param>
    public void SetParent(IContainerHome parent)
    {
      this.parent = parent;
    }

    #region IParameterInfo Members

    /// <summary>
    /// 	Gets the root container.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Module Root
    {
      get { return root; }
      set { root = value; }
    }

    #endregion

    /// <summary>
    /// Notifies the root container about changes by adding the parameter to its 
    /// changed parameter list.
    /// </summary>
    internal void NotifyChanges()
    {
      // Without a root, a change is not added to any changed-parameter list, so Apply and Cancel
      // on the root will not see it.
      if (root != null)
        root.AddChangedParameters(this);
    }

    #region IApplyCancel Members

    public abstract void Apply();
    public abstract void Cancel();

    #endregion
  }
}
