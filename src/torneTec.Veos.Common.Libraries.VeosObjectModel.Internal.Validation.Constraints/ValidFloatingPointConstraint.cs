namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using Internal.Validation.Base;
    using Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    internal class ValidFloatingPointConstraint : ValidationConstraintBase
    {
        public ValidFloatingPointConstraint()
            : base(ConstraintSeverity.Warning)
        {
        }

        protected override bool ExecuteInternal()
        {
            object value = GetValueToCheck();

            bool isValid = false;

            if (null != value)
            {
                if (value is float)
                {
                    float f = (float)value;
                    isValid = !Single.IsInfinity(f) && !Single.IsNaN(f); 
                }
                else if (value is double)
                {
                    double d = (double)value;
                    isValid = !Double.IsInfinity(d) && !Double.IsNaN(d); 
                }
                else
                {
                    double d = Convert.ToDouble(value);
                    isValid = !Double.IsInfinity(d) && !Double.IsNaN(d); 
                }

                if (!isValid)
                {
                    var link = GetObjectLink();
                    // Convert.ToString formats the value with the current culture, for example
                    // "NaN" or "Infinity".
                    AppendMessage(new ValueMustBeValidFloatingPointNumberMessage(link.Item2, link.Item1, CurrentOrder.PropertyName, Convert.ToString(value)));
                }
            }

            return isValid;
        }
    }
}
