namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Contains information if symbol was not found in map file.
  /// </summary>
  internal class SymbolNameNotFoundMessage : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SymbolNameNotFoundMessage"/> class.
    /// </summary>
    /// <param name="symbolName">The symbol name.</param>
    public SymbolNameNotFoundMessage(string symbolName)
      : base(Severity.Error)
    {
      // Code 19 under the shared module numbers 99 and 812; the symbol name is the only parameter.
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      this.MessageCode = 19;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
      this.AddParameter(symbolName);
    }
  }
}
