using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base
{
    /// <summary>
    /// An object of the model that checks rules beyond its properties' constraints when the model is validated.
    /// </summary>
    public interface IValidatableObject : ISimulationObject
    {
        /// <summary>
        /// Checks the object's rules, submitting a message for each violation.
        /// </summary>
        /// <param name="currentPhase">The validation phase.</param>
        /// <returns>The most severe violation, or null if no rule is violated.</returns>
        ConstraintSeverity? Validate(ValidationPhase currentPhase);
    }
}
