/*
 * A constraint that hands the decision to the checked object itself when that object implements
 * IValidatableObject. The object validates for the order's phase. A returned severity means
 * failure and replaces this constraint's severity, and null means success. A missing order, or an
 * object without the interface, fails.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using Internal.Validation.Base;
    using Interfaces.Base;
    using Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// Check the validation state of an object that is marked with the IValidatableObject
    /// interface.
    /// </summary>
    internal sealed class ValidatableObjectConstraint : ValidationConstraintBase
    {
        internal ValidatableObjectConstraint()
            : base(ConstraintSeverity.Critical)
        {
        }

        protected override bool ExecuteInternal()
        {
            if (null != CurrentOrder)
            {
                ISimulationObject obj = CurrentOrder.ObjectToCheck;
                IValidatableObject comparee = obj as IValidatableObject;
                if(null != comparee)
                {
                    // Passes the order's phase, so the object can apply different rules per phase.
                    ConstraintSeverity? severity = comparee.Validate(CurrentOrder.CurrentPhase);
                    if(severity.HasValue)
                    {
                        // Overwrites the Critical severity set in the constructor with the one the
                        // object reports. The change stays on this instance afterwards.
                        this.Severity = severity.Value;
                        return false;
                    }

                    return true;
                }
            }

            // A missing order, or an object that does not implement IValidatableObject, gives
            // false with no message.
            return false;
        }
    }
}
