using System;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// Representation of a custom string attribute in an AUTOSAR module.
  /// </summary>
  public class CustomStringAttribute : CustomAttribute
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public CustomStringAttribute()
      : base("StringAttribute")
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="name">Name of the custom attribute</param>
    /// <param name="value">Value of the custom attribute</param>
    public CustomStringAttribute(string name, string value)
      : base("StringAttribute")
    {
      // The same storage as CustomFileAttribute, but with the "StringAttribute" kind. Name and
      // Value alias AttributeName and AttributeValue.
      AttributeName = name;
      AttributeValue = value;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="root">The reference to the root container of the module.</param>
    /// <param name="attributeName">Name of the Custom Attribute</param>
    /// <param name="attributeValue">Value of the Custom Attribute</param>
    public CustomStringAttribute(Module root, string attributeName, 
      string attributeValue)
      : base(root, attributeName, attributeValue)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="container">The parent container</param>
    /// <param name="attributeName">Name of the Custom Attribute</param>
    /// <param name="attributeValue">Value of the Custom Attribute</param>
    public CustomStringAttribute(ContainerBase container, string attributeName,
      string attributeValue)
      : base(container, attributeName, attributeValue)
    {
    }

    /// <summary>
    /// 	Gets or sets a name of the custom attribute.
    /// </summary>
    public string Name
    {
      get
      {
        // Name reads and writes AttributeName, so both names always hold the same text.
        return AttributeName;
      }
      set
      {
        AttributeName = value;
      }
    }

    /// <summary>
    /// 	Gets or sets a value of the custom attribute.
    /// </summary>
    public string Value
    {
      get
      {
        // Value reads and writes AttributeValue. Assigning null passes straight through.
        return AttributeValue;
      }
      set
      {
        AttributeValue = value;
      }
    }
  }
}
