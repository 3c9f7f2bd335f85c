namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
  using System.Globalization;

  using Internal;
  using Libraries.VeosTypes;
  using Libraries.BuilderTypes.VariableDescription;

  /// <summary>
  /// Template for an ASAP2 CHARACTERISTIC block.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "10.0.0.0")]
  public class Asap2Characteristic : Asap2CharacteristicBase
  {
    private IVariableDescriptor variableDescriptor;

    /// <summary>
    /// Initializes a new instance of the <see cref="Asap2Characteristic"/> class.
    /// </summary>
    /// <param name="variableDescriptor">The variable descriptor.</param>
    internal Asap2Characteristic(IVariableDescriptor variableDescriptor)
    {
      this.variableDescriptor = variableDescriptor;
    }

    /// <summary>
    /// Renders the characteristic block.
    /// </summary>
    /// <returns>The generated text.</returns>
    public virtual string TransformText()
    {
      var isArray = this.variableDescriptor.ArraySize > 1u;

      this.Write("    /begin CHARACTERISTIC\r\n      /* Name                   */      ");
      this.WriteLine(Asap2Helpers.MakeIdentifierValid(this.variableDescriptor.ReadableName));
      this.Write("      /* Long Identifier        */      \"\"\r\n");
      this.Write(isArray
        ? "      /* Type                   */      VAL_BLK\r\n"
        : "      /* Type                   */      VALUE\r\n");

      this.Write("      /* Memory Address         */      ");
      this.WriteLine(Asap2Helpers.GetAddressPlaceHolder(this.variableDescriptor));
      this.Write("      /* Record Layout          */      ");
      this.WriteLine(Asap2Helpers.GetRecordLayoutName(this.variableDescriptor));
      this.Write("      /* Maximum Difference     */      0\r\n      /* Conversion Method      */      ");
      this.WriteLine(this.variableDescriptor.Scaling != null
        ? this.variableDescriptor.Scaling.Name
        : Asap2Helpers.GetCompuMethodName(this.variableDescriptor));

      this.Write("      /* Lower Limit            */      ");
      this.WriteLine(Asap2Helpers.GetMinimumDataTypeValueAsString(this.variableDescriptor.DataType));
      this.Write("      /* Upper Limit            */      ");
      this.WriteLine(Asap2Helpers.GetMaximumDataTypeValueAsString(this.variableDescriptor.DataType));

      if (isArray)
      {
        this.Write("      /* Array Size             */      NUMBER ");
        this.WriteLine(this.variableDescriptor.ArraySize.ToString(CultureInfo.InvariantCulture));
      }

      this.Write("    /end CHARACTERISTIC\r\n\r\n");
      return this.GenerationEnvironment.ToString();
    }
  }
}
