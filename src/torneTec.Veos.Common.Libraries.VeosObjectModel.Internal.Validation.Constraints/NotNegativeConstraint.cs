/*
 * A Warning-level constraint that passes when the checked number is zero or greater.
 * Floating-point values are compared as double, decimals as decimal and everything else after
 * Convert.ToInt64. A negative value appends a message naming the order's property, and a null
 * value fails with no message.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using Internal.Validation.Base;
    using Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// Check if a numeric property has a non-negative value.
    /// </summary>
    internal class NotNegativeConstraint : ValidationConstraintBase
    {
        public NotNegativeConstraint()
            : base(ConstraintSeverity.Warning)
        {
        }

        protected override bool ExecuteInternal()
        {
            object value = GetValueToCheck();
            if (null != value)
            {
                // Despite its name, the flag means not negative, so zero passes.
                bool isPositive = true;

                if (value is double || value is float)
                {
                    // A float is widened to double. NaN is never >= 0, so NaN is reported as
                    // negative.
                    isPositive = Convert.ToDouble(value) >= 0.0d;
                }
                else if (value is decimal)
                {
                    isPositive = Convert.ToDecimal(value) >= 0.0m;
                }
                else
                {
                    // Any other type goes through Convert.ToInt64. A ulong above Int64.MaxValue or
                    // a non-numeric string throws, and that exception is not caught here.
                    isPositive = Convert.ToInt64(value) >= 0;
                }

                if (!isPositive)
                {
                    var link = GetObjectLink();
                    string propertyName = CurrentOrder.PropertyName;
                    AppendMessage(new ValueMustNotBeNegativeMessage(propertyName,
                        link.Item2,
                        link.Item1));
                }

                return isPositive;
            }

            // A null value gives false and adds no message.
            return false;
        }
    }
}
