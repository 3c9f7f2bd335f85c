namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of the MOD_PAR section.
    /// </summary>
    public abstract class Asap2ModParBase : Asap2TemplateBase
    {
    }
}
