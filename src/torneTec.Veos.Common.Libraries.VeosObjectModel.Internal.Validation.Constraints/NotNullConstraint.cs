/*
 * A constraint that passes when the order's property value is not null. The default severity is
 * Error, and a caller can pass another severity. A null value appends a message with the object's
 * Id, and any exception counts as a failure without a message.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using Internal.Validation.Base;
    using Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
    /// <summary>
    /// Check if a property or variable is not null.
    /// </summary>
    internal class NotNullConstraint : ValidationConstraintBase
    {
        public NotNullConstraint()
            : this(ConstraintSeverity.Error)
        {
        }

        public NotNullConstraint(ConstraintSeverity severity)
            : base(severity)
        {
        }

        protected override bool ExecuteInternal()
        {
            try
            {
                // Reads through the order rather than GetValueToCheck. The Default order always
                // yields null here, so it fails.
                var property = CurrentOrder.GetPropertyValue();
                bool retVal = !(null == property);

                if(!retVal && null != CurrentOrder && null != CurrentOrder.ObjectToCheck)
                {
                    // The message carries the property name and the object's Id as text.
                    this.AppendMessage(new NullReferenceDetectedMessage(CurrentOrder.PropertyName,
                        CurrentOrder.ObjectToCheck.Id.ToString()));
                }

                return retVal;
            }
            catch (Exception)
            {
                // For example, the InvalidOperationException that GetPropertyValue throws for a
                // missing property ends up here and gives false with no message.
                return false;
            }
        }
    }
}
