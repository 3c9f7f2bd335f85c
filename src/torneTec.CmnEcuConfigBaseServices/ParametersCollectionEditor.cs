using System;
using System.ComponentModel.Design;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Edits the values of a multi-valued parameter (<see cref="IParameters{T}"/>) as a list of T.
    /// </summary>
    public class ParametersCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersCollectionEditor"/> class.
        /// </summary>
        /// <param name="type">The property type (IParameters of the value type).</param>
        public ParametersCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// The items are values of the parameter's value type.
        /// </summary>
        /// <returns>The value type T of IParameters&lt;T&gt;.</returns>
        protected override Type CreateCollectionItemType()
        {
            if (this.CollectionType.IsGenericType)
            {
                return this.CollectionType.GetGenericArguments()[0];
            }

            return base.CreateCollectionItemType();
        }

        /// <summary>
        /// Creates a new value: empty text for strings, the default for value types.
        /// </summary>
        /// <param name="itemType">The value type.</param>
        /// <returns>The new value.</returns>
        protected override object CreateInstance(Type itemType)
        {
            if (itemType == typeof(string))
            {
                return string.Empty;
            }

            if (itemType.IsValueType)
            {
                return Activator.CreateInstance(itemType);
            }

            return base.CreateInstance(itemType);
        }
    }
}
