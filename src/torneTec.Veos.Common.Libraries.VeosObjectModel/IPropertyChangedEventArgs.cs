namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The arguments of a property change that carry the new value.
    /// </summary>
    public interface IPropertyChangedEventArgs
    {
        /// <summary>Gets the new value of the property.</summary>
        object PropertyValue { get; }
    }
}
