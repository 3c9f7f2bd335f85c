/*
 * Exposes one fixed object as a property descriptor: GetValue returns the wrapped parameter
 * whatever component is passed, and setting or resetting does nothing.
 */
using System;
using System.ComponentModel;

namespace torneTec.CmnEcuConfigBaseServices
{
  public class ListParameterDescriptor<T> : PropertyDescriptor
  {
    private T parameter;

    public ListParameterDescriptor(string name, T parameter) : base(name, null)
    {
      this.parameter = parameter;
    }

    public override Type ComponentType
    {
      get 
      {
        // Both component type and property type are the runtime type of the wrapped object, so a
        // null parameter makes these getters throw.
        return parameter.GetType();
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    public override Type PropertyType
    {
      get
      {
        return parameter.GetType();
      }
    }

    public override bool CanResetValue(object component)
    {
      return false;
    }

    public override object GetValue(object component)
    {
      return parameter;
    }

    public override void ResetValue(object component)
    {
    }

    public override void SetValue(object component, object value)
    {
    }

    public override bool ShouldSerializeValue(object component)
    {
      return false;
    }

    public override string DisplayName
    {
      get
      {
        return base.DisplayName;
      }
    }
  }
}
