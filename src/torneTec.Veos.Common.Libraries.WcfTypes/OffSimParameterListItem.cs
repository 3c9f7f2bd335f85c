using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// A parameter of a message that is shown as text.
    /// </summary>
    public class OffSimParameterListItem : IOffSimParameterListItem
    {
        /// <summary>
        /// Creates a new parameter.
        /// </summary>
        /// <param name="text">The text of the parameter.</param>
        public OffSimParameterListItem(string text)
        {
            this.Text = text;
        }

        /// <summary>Gets the text of the parameter.</summary>
        public string Text { get; private set; }
    }
}
