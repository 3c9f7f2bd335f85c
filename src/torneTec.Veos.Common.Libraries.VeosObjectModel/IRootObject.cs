using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A top level object of the model, which validates itself and all objects below it.
    /// </summary>
    public interface IRootObject : INamedSimulationObject, IReferenceHolder
    {
        /// <summary>
        /// Validates the object and all objects below it in the given phase.
        /// </summary>
        /// <param name="phase">The validation phase.</param>
        /// <returns>Whether the validation was successful.</returns>
        bool PerformValidation(ValidationPhase phase);
    }
}
