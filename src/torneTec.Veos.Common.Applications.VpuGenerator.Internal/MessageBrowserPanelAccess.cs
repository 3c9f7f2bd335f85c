/*
 * Routes diagnostic messages from two sources into the message browser panel held by
 * VpuGeneratorComponent. InitializeMessageForwarder initializes that panel and every handler
 * submits to it, so it needs MessageBrowserPanel to have been set by the component's
 * ConnectRequiredInternal. Messages from the BuilderCore message forwarder are mapped from their
 * context kind to an OffSimMessageType, and messages raised through OffSimMessageForwarder go to
 * the panel through the same submit method.
 */
using System;
using System.IO;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderTypes;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Applications.VpuGenerator.Internal
{
    // ReSharper disable once StyleCop.SA1600
    internal static class MessageBrowserPanelAccess
    {
        #region Non-Public API

        /// <summary>
        /// Initializes the message forwarder, that forwards messages from the SystemBuilder and the OffSimMessageForwarder.
        /// </summary>
        /// <param name="logFileDirectory">directory, where the log file is written to. If set to null or whitespace, the log file will be written to the %AppData%/torneTec/VpuGenerator/ directory.</param>
        public static void InitializeMessageForwarder(string logFileDirectory)
        {
            // A null, empty or whitespace directory falls back to a torneTec\VpuGenerator folder
            // under the user's application data folder.
            if (string.IsNullOrWhiteSpace(logFileDirectory))
            {
                var applicationsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.None);
                logFileDirectory = Path.Combine(applicationsDirectory, "torneTec", "VpuGenerator");
            }

            // The panel is initialized with the log directory before any handler is attached.
            VpuGeneratorComponent.MessageBrowserPanel.Initialize(99, 3, "VpuGenerator", logFileDirectory);

            BuilderCore.Default.MessageForwarder.InterceptRegularMessages = false;
            BuilderCore.Default.MessageForwarder.SuppressMessageForwarding = false;
            // Handlers are only added and never removed here, so calling this method twice would
            // register them twice and submit each message twice.
            BuilderCore.Default.MessageForwarder.MessageSubmitted += OnBuilderMessageSubmitted;
            BuilderCore.Default.MessageForwarder.ContextRemoved += OnBuilderContextRemoved;

            OffSimMessageForwarder.SubmitMessageEvent += OnSubmitMessageEvent;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A removed builder context is reported as an InternalError entry with no message object.
        /// </summary>
        private static void OnBuilderContextRemoved(object sender)
        {
            OnSubmitMessageEvent(null, OffSimMessageType.InternalError);
        }

        private static void OnBuilderMessageSubmitted(object sender, ISubmittedMessage messageTree)
        {
            // Only these four context kinds are forwarded; any other kind is dropped. Fatal
            // messages go to the panel as InternalError.
            switch (messageTree.MessageContext)
            {
                case MessageContextKind.Information:
                    OnSubmitMessageEvent(messageTree, OffSimMessageType.Information);
                    break;

                case MessageContextKind.Error:
                    OnSubmitMessageEvent(messageTree, OffSimMessageType.Error);
                    break;

                case MessageContextKind.Fatal:
                    VpuGeneratorComponent.MessageBrowserPanel.Submit(messageTree, OffSimMessageType.InternalError);
                    break;

                case MessageContextKind.Warning:
                    OnSubmitMessageEvent(messageTree, OffSimMessageType.Warning);
                    break;
            }
        }

        /// <summary>
        /// Always returns an empty string. The signature matches the SubmitMessageEvent delegate
        /// that this method is attached to.
        /// </summary>
        private static string OnSubmitMessageEvent(IOffSimRawMessage message, OffSimMessageType messageType)
        {
            VpuGeneratorComponent.MessageBrowserPanel.Submit(message, messageType);
            return string.Empty;
        }
        #endregion
    }
}
