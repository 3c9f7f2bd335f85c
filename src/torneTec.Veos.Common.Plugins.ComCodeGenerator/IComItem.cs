namespace torneTec.Veos.Common.Plugins.ComCodeGenerator
{
    /// <summary>
    /// An item of the Com module view that the generated code names.
    /// </summary>
    public interface IComItem
    {
        /// <summary>
        /// Gets the name of the item (the short name of its container).
        /// </summary>
        string Identifier { get; }
    }
}
