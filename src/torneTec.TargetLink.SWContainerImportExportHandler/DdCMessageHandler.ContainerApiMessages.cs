using System.Collections.Generic;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Collects the messages of container import and export for the Data Dictionary message stack.
    /// </summary>
    internal partial class DdCMessageHandler
    {
        #region Constructor

        /// <summary>
        /// Creates the (single) message handler with an empty message list.
        /// </summary>
        private DdCMessageHandler()
        {
            // The list is created here, so every path through Instance has a list to add to.
            m_MessageList = new List<DdCMessage>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the error that the container set file path is not a valid path.
        /// </summary>
        public void throwInvalidContainerSetFilePathError()
        {
            DdCMessage message = new DdCMessage();
            message.MessageText = "The path of the container set file is invalid. Specify a valid container set file for container import/export.";
            message.MessageObjectType = 0;
            message.ErrorCode = 0x2102;
            message.MessageType = DDMsgType.DDMSG_FAILURE;
            setErrorStatus(message.MessageType);
            addMessage(message);
        }

        /// <summary>
        /// Adds a message of the Container Manager API, with the DD message type of its severity.
        /// </summary>
        /// <param name="ContainerAPIMessage">The message.</param>
        private void handleContainerAPIMessage(IRawMessage ContainerAPIMessage)
        {
            DdCMessage message = new DdCMessage();
            message.MessageText = ContainerAPIMessage.Text;
            message.MessageObjectType = 0;
            // Every Container Manager message gets code 0x2101 whatever its severity.
            message.ErrorCode = 0x2101;
            // Only Error and Warning are mapped; any other severity becomes information, which
            // setErrorStatus ignores, so the status stays as it was.
            switch (ContainerAPIMessage.Severity)
            {
                case RawMessageSeverity.Error:
                    message.MessageType = DDMsgType.DDMSG_FAILURE;
                    break;
                case RawMessageSeverity.Warning:
                    message.MessageType = DDMsgType.DDMSG_WARNING;
                    break;
                default:
                    message.MessageType = DDMsgType.DDMSG_INFORMATION;
                    break;
            }
            setErrorStatus(message.MessageType);
            addMessage(message);
        }

        #endregion
    }
}
