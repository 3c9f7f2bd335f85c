namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Duplicate symbol found message.
  /// </summary>
  internal class LookupTableDuplicateSymbolFoundMessage : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LookupTableDuplicateSymbolFoundMessage"/> class.
    /// </summary>
    /// <param name="identifier">The identifier.</param>
    /// <param name="filename">The filename.</param>
    public LookupTableDuplicateSymbolFoundMessage(string identifier, string filename)
      : base(Severity.Error)
    {
      // Error severity, although LookupTable only skips the duplicate symbol and keeps building
      // the table.
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      // Code 16 within the shared 99/812 numbering.
      this.MessageCode = 16;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
      // Identifier first, then file name.
      this.AddParameter(identifier);
      this.AddParameter(filename);
    }
  }
}
