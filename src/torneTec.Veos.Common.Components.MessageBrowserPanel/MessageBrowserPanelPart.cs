using System;
using System.Globalization;
using System.IO;
using torneTec.Veos.Common.Components.MessageBrowserPanel.ET;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.MessageBrowserPanel
{
    /// <summary>
    /// The message browser of a command-line program: each message is written with its type to the console and to
    /// the message log. Internal and business-log messages go to the log only.
    /// </summary>
    internal class MessageBrowserPanelPart : IMessageBrowserPanel
    {
        #region Fields

        private readonly object root = new object();

        private string logFile;

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the message log "&lt;applicationName&gt;.log" in the given directory, starting it anew.
        /// </summary>
        /// <param name="mainModuleNumber">The main module number of the application.</param>
        /// <param name="subModuleNumber">The sub module number of the application.</param>
        /// <param name="applicationName">The name of the application.</param>
        /// <param name="logFileDirectory">The directory of the log.</param>
        public void Initialize(int mainModuleNumber, int subModuleNumber, string applicationName, string logFileDirectory)
        {
            string file = Path.Combine(logFileDirectory, applicationName + ".log");
            try
            {
                Directory.CreateDirectory(logFileDirectory);
                File.WriteAllText(file, string.Format(CultureInfo.InvariantCulture, "{0} ({1}/{2}) messages, {3:u}{4}", applicationName, mainModuleNumber, subModuleNumber, DateTime.Now, Environment.NewLine));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new MessageBrowserPanelException(string.Format("Cannot open the message log {0}: {1}", file, e.Message));
            }

            lock (this.root)
            {
                this.logFile = file;
            }
        }

        /// <summary>
        /// Writes a message with its type to the console and to the log.
        /// </summary>
        /// <param name="message">The message, or null (end of a message context: nothing to write).</param>
        /// <param name="messageType">The type of the message.</param>
        public void Submit(IOffSimRawMessage message, OffSimMessageType messageType)
        {
            if (message == null)
            {
                return;
            }

            string line = string.Format("[{0}] {1}", messageType, message.MessageText);
            lock (this.root)
            {
                if (messageType != OffSimMessageType.Internal && messageType != OffSimMessageType.BusinessLog)
                {
                    Console.WriteLine(line);
                }

                if (this.logFile != null)
                {
                    File.AppendAllText(this.logFile, line + Environment.NewLine);
                }
            }
        }

        #endregion
    }
}
