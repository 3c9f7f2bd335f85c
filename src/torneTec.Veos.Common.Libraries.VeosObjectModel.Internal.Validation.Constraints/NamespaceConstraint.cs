namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using torneTec.Veos.Common.Libraries.VeosCore;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
    using torneTec.Veos.Common.Libraries.WcfTypes;

    /// <summary>
    /// Identifies namespace violations for if a namespaces must contain unique names.
    /// </summary>
    internal sealed class NamespaceConstraint : ValidationConstraintBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NamespaceConstraint"/> class.
        /// </summary>
        public NamespaceConstraint()
            : base(ConstraintSeverity.Error)
        {
        }

        /// <summary>
        /// Performs the concrete constraint check.
        /// </summary>
        /// <returns>
        /// <c>true</c> when the integrity constraint is fulfilled, otherwise <c>false</c>.
        /// </returns>
        protected override bool ExecuteInternal()
        {
            IEnumerable castedObjectIterator = null;

            // If reading the property fails, the error goes to simulator output and the iterator
            // stays null.
            try
            {
                castedObjectIterator = this.CurrentOrder.GetPropertyValue<IEnumerable>();
            }
            catch (Exception)
            {
                SimulatorOutput.WriteLine("Could not get value of current validation order.", OutputMode.Error);
            }

            // A null or unreadable value makes the constraint pass.
            if (castedObjectIterator != null)
            {
                // Null entries and items that are not INamedSimulationObject are left out of the
                // uniqueness check.
                IEnumerable<INamedSimulationObject> result = castedObjectIterator.Cast<object>().Where(item => null != item).OfType<INamedSimulationObject>();

                // in case the namespace was not violated do nothing
                var nonUniqueItemChecker = new UniquenessCheck<string, INamedSimulationObject>(namedItem => namedItem.Name);
                // Items are compared by the key taken from Name, so two objects of different types
                // with the same name still conflict.
                nonUniqueItemChecker.AppendAll(result);

                if (nonUniqueItemChecker.HasNonUniqueItems())
                {
                    OffSimRawMessage messageToCreate;

                    Tuple<Guid, string> objectLink = this.GetObjectLink();

                    // error message for each conflicting entity
                    foreach (var namedItem in nonUniqueItemChecker.NonUniqueItems)
                    {
                        // One message is added per conflicting item, and the property name is
                        // lower-cased with the invariant culture for the message text.
                        messageToCreate = new NamespaceViolationErrorMessage(objectLink.Item2, objectLink.Item1, this.CurrentOrder.PropertyName.ToLowerInvariant(), namedItem.Name);
                        this.AppendMessage(messageToCreate);
                    }

                    // Any name conflict fails the constraint once all messages are added.
                    return false;
                }
            }

            return true;
        }
    }
}
