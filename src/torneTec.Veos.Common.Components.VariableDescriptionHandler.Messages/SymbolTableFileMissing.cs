namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Contains information if the symbol table file is missing.
  /// </summary>
  internal class SymbolTableFileMissing : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SymbolTableFileMissing"/> class.
    /// </summary>
    public SymbolTableFileMissing()
      : base(Severity.Error)
    {
      // Code 1, the lowest of this handler's messages; it takes no parameters.
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      this.MessageCode = 1;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
    }
  }
}
