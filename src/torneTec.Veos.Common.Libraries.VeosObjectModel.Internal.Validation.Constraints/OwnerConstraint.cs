/*
 * A Critical-severity not-null check whose failure message always reports a missing owner instead
 * of the generic null-reference text.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using Common.Libraries.WcfTypes;
    using Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// Checks the attached/connected object.
    /// </summary>
    internal sealed class OwnerConstraint : NotNullConstraint
    {
        public OwnerConstraint()
            : base(ConstraintSeverity.Critical)
        {
        }

        /// <summary>
        /// Returns exactly one NoOwnerSetMessage built from the object link, whatever the not-null
        /// check appended.
        /// </summary>
        protected internal override OffSimRawMessage[] CreateValidationFailureMessage()
        {
            var link = GetObjectLink();
            return new[] { new NoOwnerSetMessage(link.Item2, link.Item1) };
        }
    }
}
