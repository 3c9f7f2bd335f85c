using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// Representation of a custom file attribute in an AUTOSAR module.
  /// </summary>
  public class CustomFileAttribute : CustomAttribute
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public CustomFileAttribute()
      : base("FileAttribute")
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="name">Name of the custom attribute</param>
    /// <param name="path">File path of the custom attribute</param>
    public CustomFileAttribute(string name, string path)
      : base("FileAttribute")
    {
      // Name and Path are aliases for AttributeName and AttributeValue. The file path is stored as
      // the attribute value.
      AttributeName = name;
      AttributeValue = path;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="root">The reference to the root container of the module.</param>
    /// <param name="attributeName">Name of the Custom Attribute</param>
    /// <param name="attributeValue">Value of the Custom Attribute</param>
    public CustomFileAttribute(Module root, string attributeName,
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
    public CustomFileAttribute(ContainerBase container, string attributeName,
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
        // Name shares storage with AttributeName. Setting either one changes the other.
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
    [Editor(typeof(FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string Path
    {
      // FileNameEditor makes property grids offer a file-open dialog for this value. Code setting
      // Path directly can assign any string, including null.
      get
      {
        return AttributeValue;
      }
      set
      {
        AttributeValue = value;
      }
    }
  }
}
