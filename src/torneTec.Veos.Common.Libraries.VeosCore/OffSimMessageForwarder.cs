using System;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// Forwards the messages of the libraries (object model, validation, ...) to whoever shows them, e.g. the message
    /// browser of the application.
    /// </summary>
    public static class OffSimMessageForwarder
    {
        #region Events

        /// <summary>
        /// Raised for each submitted message. A null message marks the end of a message context.
        /// </summary>
        public static event Func<IOffSimRawMessage, OffSimMessageType, string> SubmitMessageEvent;

        #endregion

        #region Public Methods

        /// <summary>
        /// Submits a message; its type follows from its severity.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void Submit(IOffSimRawMessage message)
        {
            Submit(message, GetMessageType(message.Severity));
        }

        /// <summary>
        /// Submits a message of the given type.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageType">The type of the message.</param>
        public static void Submit(IOffSimRawMessage message, OffSimMessageType messageType)
        {
            Func<IOffSimRawMessage, OffSimMessageType, string> handler = SubmitMessageEvent;
            if (handler != null)
            {
                handler(message, messageType);
            }
            else if (message != null && message.Severity >= Severity.Warning)
            {
                // Nobody shows the messages yet: warnings and errors must not get lost.
                Console.Error.WriteLine("{0}: {1}", message.Severity, message.MessageText);
            }
        }

        /// <summary>
        /// Closes the current message context.
        /// </summary>
        public static void RemoveContext()
        {
            Submit(null, OffSimMessageType.InternalError);
        }

        #endregion

        #region Private Methods

        private static OffSimMessageType GetMessageType(Severity severity)
        {
            if (severity >= Severity.Critical)
            {
                return OffSimMessageType.InternalError;
            }

            if (severity >= Severity.Error)
            {
                return OffSimMessageType.Error;
            }

            return severity == Severity.Warning ? OffSimMessageType.Warning : OffSimMessageType.Information;
        }

        #endregion
    }
}
