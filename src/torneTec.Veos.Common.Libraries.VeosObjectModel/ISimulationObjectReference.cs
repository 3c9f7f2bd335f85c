namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A reference to an object of the model that is owned elsewhere.
    /// </summary>
    /// <typeparam name="T">The type of the referenced object.</typeparam>
    public interface ISimulationObjectReference<out T> : ISimulationObject
        where T : class, ISimulationObject
    {
        /// <summary>Gets the referenced object.</summary>
        T Reference { get; }

        /// <summary>
        /// Checks whether the referenced object is set and still part of the model.
        /// </summary>
        /// <returns>Whether the reference is valid.</returns>
        bool IsReferenceValid();
    }
}
