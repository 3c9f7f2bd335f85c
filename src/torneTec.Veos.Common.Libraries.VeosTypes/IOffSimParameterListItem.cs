namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A parameter of a message.
    /// </summary>
    public interface IOffSimParameterListItem
    {
        /// <summary>
        /// Gets the text that stands for the parameter in the message text.
        /// </summary>
        string Text { get; }
    }
}
