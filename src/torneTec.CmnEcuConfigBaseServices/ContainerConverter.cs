using System;
using System.ComponentModel;
using System.Globalization;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Shows a container (or module) by its short name and lets its parameters be expanded.
    /// </summary>
    public class ContainerConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Converts a container or module to its short name.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The container.</param>
        /// <param name="destinationType">The wanted type.</param>
        /// <returns>The short name, or the base conversion.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is ContainerBase)
                {
                    return ((ContainerBase)value).GetName();
                }

                if (value is Module)
                {
                    return ((Module)value).GetName();
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
