/*
 * Error message sent when the RTT tools path cannot be resolved for TRZ generation. It carries no
 * parameters, only fixed module numbering, a message code and the code-generation-step display
 * format.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages
{
  using Libraries.BuilderCore.Messages;
  using Libraries.VeosTypes;

  /// <summary>
  /// RTT Tools are required for TRZ generation
  /// </summary>
  internal class RttToolsNotInstalledMessage : RawBuilderMessage
  {
    public RttToolsNotInstalledMessage()
      : base(Severity.Error)
    {
      this.ModuleName = "VariableDescriptionHandler";
      this.MainModuleNumber = 99;
      this.SubModuleNumber = 812;
      this.MessageCode = 18;
      this.DialogFormat = DialogFormat.DisplayCodeGenerationStep;
    }
  }
}
