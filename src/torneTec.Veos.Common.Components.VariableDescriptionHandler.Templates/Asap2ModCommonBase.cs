namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of the MOD_COMMON section.
    /// </summary>
    public abstract class Asap2ModCommonBase : Asap2TemplateBase
    {
    }
}
