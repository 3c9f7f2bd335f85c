namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of a COMPU_METHOD.
    /// </summary>
    public abstract class Asap2ComputationMethodBase : Asap2TemplateBase
    {
    }
}
