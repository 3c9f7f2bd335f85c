namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using System.Text.RegularExpressions;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
    using torneTec.Veos.Common.Libraries.WcfTypes;

    /// <summary>
    /// Validates if a value is a valid C identifier.
    /// </summary>
    internal class CIdentifierConstraint : ValidationConstraintBase
    {
        /// <summary>
        /// The pattern the PortName must conform to
        /// </summary>
        private const string CIdentifierRegexPattern = @"^[_A-Za-z][_A-Za-z0-9]*$";

        /// <summary>
        /// Regex used on VPUPortNames
        /// </summary>
        private readonly Regex cIdentifierRegex;

        /// <summary>
        /// Initializes a new instance of the <see cref="CIdentifierConstraint"/> class.
        /// </summary>
        public CIdentifierConstraint()
            : base(ConstraintSeverity.Error)
        {
            // The pattern allows ASCII only. The first character is a letter or underscore, and
            // the rest are letters, digits or underscores. Example: "_a1" and "Port2" match, while
            // "2port" and "my-port" do not.
            this.cIdentifierRegex = new Regex(CIdentifierRegexPattern);
        }

        /// <summary>
        /// Performs the validation that a value is a valid C identifier.
        /// </summary>
        /// <returns><c>true</c> when the integrity constraint is fulfilled, otherwise <c>false</c>.</returns>
        protected override bool ExecuteInternal()
        {
            var valueToCheck = this.GetValueToCheck();
            // A null value fails the constraint without adding a message.
            if (valueToCheck != null)
            {
                // Non-string values are checked as text, so the number 42 becomes "42" and fails
                // because it starts with a digit.
                var testData = Convert.ToString(valueToCheck);

                if (this.cIdentifierRegex.IsMatch(testData))
                {
                    return true;
                }

                // create message containing information about object with non-c-identifier name
                Tuple<Guid, string> objectLink = this.GetObjectLink();

                this.AppendMessage(new ValueIsNotAValidCIdentifierMessage(this.CurrentOrder.PropertyName, objectLink.Item2, objectLink.Item1, testData));
            }

            return false;
        }
    }
}
