namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of a FUNCTION (a group of variables).
    /// </summary>
    public abstract class Asap2GroupBase : Asap2TemplateBase
    {
    }
}
