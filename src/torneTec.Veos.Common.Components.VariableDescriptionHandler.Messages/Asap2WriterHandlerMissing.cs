namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Handler for expression could not be found.
  /// </summary>
  internal class Asap2WriterHandlerMissing : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="Asap2WriterHandlerMissing"/> class.
    /// </summary>
    /// <param name="expressionName">Name of the expression.</param>
    /// <param name="sectionName">The section name.</param>
    public Asap2WriterHandlerMissing(string expressionName, string sectionName)
      : base(Severity.Error)
    {
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      // Code 2 within the shared 99/812 numbering of this handler.
      this.MessageCode = 2;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
      // Parameters are added in order: expression name first, then section name.
      this.AddParameter(expressionName);
      this.AddParameter(sectionName);
    }
  }
}
