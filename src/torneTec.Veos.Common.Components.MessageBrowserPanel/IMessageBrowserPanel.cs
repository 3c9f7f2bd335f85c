using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.MessageBrowserPanel
{
    /// <summary>
    /// Shows the messages of the application and keeps them in a message log.
    /// </summary>
    public interface IMessageBrowserPanel
    {
        /// <summary>
        /// Opens the message log.
        /// </summary>
        /// <param name="mainModuleNumber">The main module number of the application.</param>
        /// <param name="subModuleNumber">The sub module number of the application.</param>
        /// <param name="applicationName">The name of the application; the log is "&lt;name&gt;.log".</param>
        /// <param name="logFileDirectory">The directory of the log.</param>
        void Initialize(int mainModuleNumber, int subModuleNumber, string applicationName, string logFileDirectory);

        /// <summary>
        /// Shows a message and writes it to the log. A null message marks the end of a message context.
        /// </summary>
        /// <param name="message">The message, or null.</param>
        /// <param name="messageType">The type of the message.</param>
        void Submit(IOffSimRawMessage message, OffSimMessageType messageType);
    }
}
