/*
 * An Info-level constraint that passes when the checked value is a non-empty Guid, a string that
 * is not blank, or a collection with at least one non-null item. A null value fails with no
 * message, and any other type throws ValidationException. Each failed check appends a message
 * naming the order's property.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using System.Collections;
    using System.Linq;
    using Internal.Validation.Base;
    using Messages;
    using Properties;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// Checks if a guid or a string is not empty or an enumeration has at least one element.
    /// </summary>
    internal sealed class NotEmptyConstraint : ValidationConstraintBase
    {
        public NotEmptyConstraint()
            : base(ConstraintSeverity.Info)
        {
        }

        protected override bool ExecuteInternal()
        {
            object value = GetValueToCheck();
            // A null value gives false and adds no message.
            if (null != value)
            {
                if (value is Guid)
                {
                    return ValidateGuid((Guid)value);
                }

                // A string must be tested before IEnumerable, because a string is also an
                // enumeration of chars. Otherwise "  " would pass as a non-empty collection.
                if (value is string)
                {
                    return ValidateString((string)value);
                }

                if (value is IEnumerable)
                {
                    return ValidateEnumeration((IEnumerable)value);
                }

                // Unsupported types, such as an int, are an error rather than a failed check.
                throw new ValidationException(string.Format(ObjectModelResources.UnsupportedObjectType, value.GetType().FullName));
            }

            return false;
        }

        private bool ValidateGuid(Guid guid)
        {
            // Only a value equal to Guid.Empty fails.
            bool retVal = !guid.Equals(Guid.Empty);
            if (!retVal)
            {
                this.AppendMessage(new GuidMustNotBeEmptyMessage(CurrentOrder.PropertyName, guid.ToString()));
            }

            return retVal;
        }

        private bool ValidateEnumeration(IEnumerable value)
        {
            if (null == value)
            {
                return false;
            }

            // Null items are filtered out, so a collection holding only nulls counts as empty.
            var validValues = from object o in value
                              where !(null == o)
                              select o;

            // MoveNext stops at the first non-null item, so the collection is not enumerated in
            // full.
            bool retVal = validValues.GetEnumerator().MoveNext();
            if (!retVal)
            {
                var validationContext = GetObjectLink();
                var emptyCollErrMsg = new EmptyCollectionErrorMessage(validationContext.Item2,
                    validationContext.Item1,
                    CurrentOrder.PropertyName);

                this.AppendMessage(emptyCollErrMsg);
            }

            return retVal;
        }

        private bool ValidateString(string value)
        {
            // Whitespace-only text such as "   " fails like null or "".
            bool retVal = !string.IsNullOrWhiteSpace(value);
            if (!retVal)
            {
                var link = GetObjectLink();
                this.AppendMessage(new StringMustNotBeEmptyMessage(CurrentOrder.PropertyName,
                    link.Item2,
                    link.Item1));
            }

            return retVal;
        }
    }
}
