namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The arguments of a property change that carry the sender and the new value with their types.
    /// </summary>
    /// <typeparam name="TSource">The type of the object whose property changed.</typeparam>
    /// <typeparam name="TValue">The type of the property.</typeparam>
    public interface IPropertyChangedEventArgs<TSource, TValue> : IPropertyChangedEventArgs
    {
        /// <summary>Gets the object whose property changed.</summary>
        TSource Sender { get; }

        /// <summary>Gets the new value of the property.</summary>
        new TValue PropertyValue { get; }
    }
}
