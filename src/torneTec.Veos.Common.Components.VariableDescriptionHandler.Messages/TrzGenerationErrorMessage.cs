namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Contains information if the TRZ file could not be generated.
  /// </summary>
  internal class FailedToGenerateTrzMessage : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="FailedToGenerateTrzMessage"/> class.
    /// </summary>
    /// <param name="trzFile">The TRZ file.</param>
    public FailedToGenerateTrzMessage(string trzFile)
      : base(Severity.Warning)
    {
      // Warning severity with code 20; the TRZ file is the only parameter.
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      this.MessageCode = 20;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
      this.AddParameter(trzFile);
    }
  }
}
