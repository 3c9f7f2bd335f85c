namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of an A2L file with an empty module.
    /// </summary>
    public abstract class Asap2DefaultTemplateBase : Asap2TemplateBase
    {
    }
}
