using System.Collections.Generic;
using System.ComponentModel;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Edits a reference parameter as text and offers the containers it may refer to, as the
    /// module's <see cref="ModuleManager"/> lists them for the parameter's destination.
    /// </summary>
    public class RefParameterConverter : StringConverter
    {
        #region Public methods

        /// <summary>
        /// Gets the text shown for one value of a multi-valued reference parameter.
        /// </summary>
        /// <param name="parametersOwner">The parameter list the value belongs to.</param>
        /// <param name="value">The reference value.</param>
        /// <returns>The reference as text (empty for no reference).</returns>
        public static object ConvertTo(object parametersOwner, object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Reference targets are offered as a list.
        /// </summary>
        /// <param name="context">The edit context.</param>
        /// <returns>Always true.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Gets the possible targets of the edited reference parameter.
        /// </summary>
        /// <param name="context">The edit context (container or reference parameter and property).</param>
        /// <returns>The qualified names of the possible target containers.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> targets = new List<string>();
            IContainerSource source = context == null ? null : context.Instance as IContainerSource;
            if (source != null && source.Root != null && source.Root.GetModuleManager() != null)
            {
                DestinationRefAttribute destination = null;
                if (context.PropertyDescriptor != null)
                {
                    destination = context.PropertyDescriptor.Attributes[typeof(DestinationRefAttribute)] as DestinationRefAttribute;
                }

                if (destination == null && source is RefParameter)
                {
                    destination = ((RefParameter)source).DestinationReference;
                }

                if (destination != null)
                {
                    targets = source.Root.GetModuleManager().GetRefTargetObjects(source.Root, destination.Text);
                }
            }

            return new StandardValuesCollection(targets);
        }

        #endregion
    }
}
