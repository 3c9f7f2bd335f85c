/*
 * Pairs one constraint with the order it checks. Execute hands the order to the constraint and
 * returns whether the constraint held. The constructor rejects a null for either value, and the
 * setters are private.
 */
using System;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation
{
    internal class ValidationStep
    {

        public IValidationOrder Order { get; private set; }
        public IValidationConstraint Constraint { get; private set; }


        internal static ValidationStep CreateNewStep(IValidationConstraint constraint, IValidationOrder order)
        {
            return new ValidationStep(constraint, order);
        }

        private ValidationStep(IValidationConstraint constraint, IValidationOrder order)
        {
            if (null == constraint) { throw new ArgumentNullException("constraint"); }
            if (null == order) { throw new ArgumentNullException("order"); }

            Constraint = constraint;
            Order = order;
        }

        public bool Execute()
        {
            if ((null == Constraint) || (null == Order))
            { throw new InvalidOperationException(); }

            // A false result is handled by the caller according to Constraint.Severity.
            return Constraint.Execute(this.Order);
        }
    }
}
