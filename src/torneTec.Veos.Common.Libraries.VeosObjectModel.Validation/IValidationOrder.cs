namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Validation
{
    /// <summary>
    /// What a constraint checks: a property of an object in a validation phase.
    /// </summary>
    public interface IValidationOrder
    {
        /// <summary>Gets the object whose property is checked.</summary>
        ISimulationObject ObjectToCheck { get; }

        /// <summary>Gets the name of the property.</summary>
        string PropertyName { get; }

        /// <summary>Gets the phase of the validation.</summary>
        ValidationPhase CurrentPhase { get; }

        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        /// <returns>The value.</returns>
        object GetPropertyValue();

        /// <summary>
        /// Gets the value of the property as the given type.
        /// </summary>
        /// <typeparam name="TCastedType">The type.</typeparam>
        /// <returns>The value, or the type's default if it is not of the type.</returns>
        TCastedType GetPropertyValue<TCastedType>();
    }
}
