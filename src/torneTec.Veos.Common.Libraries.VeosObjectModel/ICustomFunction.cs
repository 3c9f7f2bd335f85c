namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A custom function of a model, known by its name.
    /// </summary>
    public interface ICustomFunction : INamedSimulationObject
    {
    }
}
