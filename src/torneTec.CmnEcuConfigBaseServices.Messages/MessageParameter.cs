using System;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.CmnEcuConfigBaseServices.Messages
{
  /// <summary>
  /// A parameter counts as a link exactly when LinkInfo is non-null. The one-argument constructor
  /// leaves it null, so those instances report ParameterType.Parameter until LinkInfo is set.
  /// </summary>
  public class MessageParameter : IParameterListItem
  {
    private string linkInfo;
    /// <summary>
    /// Information about the link in case it is a link.
    /// </summary>
    public string LinkInfo
    {
      get { return linkInfo; }
      set { linkInfo = value; }
    }

    /// <summary>
    /// Type of the parameter, parameter or link.
    /// </summary>
    public ParameterType ParameterType
    {
      get
      {
        // Only null means no link. An empty LinkInfo string still yields ParameterType.Link.
        if (linkInfo != null)
        {
          return ParameterType.Link;
        }
        else
        {
          return ParameterType.Parameter;
        }
      }
    }

    /// <summary>
    /// Value of the parameter
    /// </summary>
    public object Value
    {
      get
      {
        return paramValue;
      }
      set
      {
        paramValue = value;
      }
    }

    private object paramValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageParameter"/> class.
    /// </summary>
    /// <param name="value">Parameter value.</param>
    /// <param name="linkInfo">Link information if the parameter is a symbolic link.</param>
    public MessageParameter(object  value, string linkInfo)
    {
      this.paramValue = value;
      this.linkInfo = linkInfo;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageParameter"/> class.
    /// </summary>
    /// <param name="value">Parameter value.</param>
    public MessageParameter(object value)
    {
      this.paramValue = value;
    }
  }
}
