namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of the record layouts.
    /// </summary>
    public abstract class Asap2RecordLayoutsBase : Asap2TemplateBase
    {
    }
}
