namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Validation
{
    /// <summary>
    /// A constraint the validation checks on a property.
    /// </summary>
    public interface IValidationConstraint
    {
        /// <summary>Gets the severity of a violation.</summary>
        ConstraintSeverity Severity { get; }

        /// <summary>
        /// Checks the constraint, submitting a message if it is violated.
        /// </summary>
        /// <param name="order">What to check.</param>
        /// <returns>Whether the constraint holds.</returns>
        bool Execute(IValidationOrder order);
    }
}
