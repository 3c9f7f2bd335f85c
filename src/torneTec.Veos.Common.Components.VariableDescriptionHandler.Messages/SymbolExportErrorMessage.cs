namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Contains information if symbol for ASAP2 could not be parsed.
  /// </summary>
  internal class SymbolExportErrorMessage : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SymbolExportErrorMessage" /> class.
    /// </summary>
    /// <param name="symbolName">Name of the symbol.</param>
    /// <param name="reason">Reason for the symbol export issue.</param>
    public SymbolExportErrorMessage(string symbolName, string reason)
      : base(Severity.Warning)
    {
      // A warning, unlike most messages of this handler; uses code 4.
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      this.MessageCode = 4;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
      // Symbol name first, then the reason text.
      this.AddParameter(symbolName);
      this.AddParameter(reason);
    }
  }
}
