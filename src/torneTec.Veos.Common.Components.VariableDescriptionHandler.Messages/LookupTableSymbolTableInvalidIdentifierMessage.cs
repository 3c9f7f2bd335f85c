namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Invalid identifier in symbol table message.
  /// </summary>
  internal class LookupTableSymbolTableInvalidIdentifierMessage : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LookupTableSymbolTableInvalidIdentifierMessage"/> class.
    /// </summary>
    /// <param name="identifier">The identifier.</param>
    /// <param name="filename">The filename.</param>
    public LookupTableSymbolTableInvalidIdentifierMessage(string identifier, string filename)
      : base(Severity.Error)
    {
      // Error severity, yet LookupTable skips the offending symbol and continues building the
      // table.
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      // Code 17 within the shared 99/812 numbering.
      this.MessageCode = 17;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
      // Identifier first, then file name.
      this.AddParameter(identifier);
      this.AddParameter(filename);
    }
  }
}
