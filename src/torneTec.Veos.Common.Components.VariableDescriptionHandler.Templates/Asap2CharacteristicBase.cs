namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates
{
    /// <summary>
    /// The base of the template of a CHARACTERISTIC.
    /// </summary>
    public abstract class Asap2CharacteristicBase : Asap2TemplateBase
    {
    }
}
