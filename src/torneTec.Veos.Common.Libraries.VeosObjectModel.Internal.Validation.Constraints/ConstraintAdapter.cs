namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// With the aid of this adapter, constraints can be reused
    /// and supplied with a custom severity. Also, messages of the wrapped constraint
    /// will be submitted with the same severity as the wrapping constraint.
    /// </summary>
    internal sealed class ConstraintAdapter : Internal.Validation.Base.ValidationConstraintBase
    {
        private readonly IValidationConstraint constraint;

        /// <summary>
        /// The given severity replaces the wrapped constraint's own severity for every non-Info
        /// message that SubmitMessages sends.
        /// </summary>
        public ConstraintAdapter(IValidationConstraint constraint, ConstraintSeverity severity)
            : base(severity)
        {
            if (null == constraint)
            {
                throw new System.ArgumentNullException("constraint");
            }

            this.constraint = constraint;
        }

        /// <summary>
        /// Only constraints deriving from ValidationConstraintBase can supply failure messages. Any
        /// other wrapped type contributes none.
        /// </summary>
        protected internal override Common.Libraries.WcfTypes.OffSimRawMessage[] CreateValidationFailureMessage()
        {
            if (constraint is Internal.Validation.Base.ValidationConstraintBase)
            {
                return ((Internal.Validation.Base.ValidationConstraintBase)constraint).CreateValidationFailureMessage();
            }

            return new Common.Libraries.WcfTypes.OffSimRawMessage[0];
        }

        /// <summary>
        /// The implementation executes the wrapped constraint.
        /// </summary>
        protected override bool ExecuteInternal()
        {
            bool retVal;

            if (constraint != null)
            {
                try
                {
                    // Forwarding is switched off while the wrapped constraint runs, so its
                    // messages are not sent with its own severity. SubmitMessages sends them again
                    // with the adapter's severity.
                    if (constraint is Internal.Validation.Base.ValidationConstraintBase)
                    {
                        ((Internal.Validation.Base.ValidationConstraintBase)constraint).ForwardMessages = false;
                    }

                    retVal = constraint.Execute(CurrentOrder);
                }
                finally
                {
                    // The finally block restores forwarding even when Execute throws. The wrapped
                    // instance may be a shared flyweight that is also used without this adapter.
                    if (constraint is Internal.Validation.Base.ValidationConstraintBase)
                    {
                        ((Internal.Validation.Base.ValidationConstraintBase)constraint).ForwardMessages = true;
                    }
                }
            }
            else
            {
                return false;
            }
            return retVal;
        }

        /// <summary>
        /// We need to override this here, because we need to submit the wrapped validation failure messages
        /// with the severity, which is used by the ConstraintAdapter.
        /// </summary>
        protected internal override void SubmitMessages()
        {
            var intConstraint = constraint as Internal.Validation.Base.ValidationConstraintBase;

            if (null == intConstraint)
            {
                return;
            }

            var msgSeverity = GetMessageSeverity();

            var vfMsgs = intConstraint.CreateValidationFailureMessage();
            foreach (var msg in vfMsgs)
            {
                // Info messages keep their severity, and every other message takes the adapter's.
                if (msg.Severity != Common.Libraries.VeosTypes.Severity.Info)
                {
                    msg.Severity = msgSeverity;
                }

                Common.Libraries.VeosCore.OffSimMessageForwarder.Submit(msg, Common.Libraries.VeosTypes.OffSimMessageType.Message);

            }
        }
    }
}
