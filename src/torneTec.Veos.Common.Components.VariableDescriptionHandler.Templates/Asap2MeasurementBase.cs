namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of a MEASUREMENT.
    /// </summary>
    public abstract class Asap2MeasurementBase : Asap2TemplateBase
    {
    }
}
