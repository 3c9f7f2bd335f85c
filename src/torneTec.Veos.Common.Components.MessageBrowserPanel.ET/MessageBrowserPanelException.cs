using System;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.MessageBrowserPanel.ET
{
    /// <summary>
    /// Thrown when the message browser cannot open its message log.
    /// </summary>
    public class MessageBrowserPanelException : OffSimBaseException
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public MessageBrowserPanelException(string message)
            : base(message)
        {
        }
    }
}
