namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// Contains the information if section for ASAP2 is missing or invalid.
  /// </summary>
  internal class Asap2SectionInvalid : RawBuilderMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="Asap2SectionInvalid"/> class.
    /// </summary>
    /// <param name="section">The section.</param>
    public Asap2SectionInvalid(string section)
      : base(Severity.Error)
    {
      // All messages of this handler share module numbers 99 and 812 and differ only in
      // MessageCode; this one uses 3.
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      this.MessageCode = 3;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
      // The section name is the single message parameter.
      this.AddParameter(section);
    }
  }
}
