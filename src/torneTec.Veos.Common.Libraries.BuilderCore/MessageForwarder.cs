using System;
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.BuilderCore.Output;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.BuilderCore
{
    /// <summary>
    /// Forwards the submitted builder messages to whoever shows them, logs them, and keeps the message contexts: a
    /// message submitted with a context counts the errors submitted until the context is removed.
    /// </summary>
    public class MessageForwarder
    {
        #region Fields

        private readonly List<RawBuilderMessage> contexts = new List<RawBuilderMessage>();

        #endregion

        #region Events

        /// <summary>
        /// Raised for each submitted message.
        /// </summary>
        public event Action<object, ISubmittedMessage> MessageSubmitted;

        /// <summary>
        /// Raised when a message context is removed.
        /// </summary>
        public event Action<object> ContextRemoved;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether regular messages (informations) are kept back; warnings and errors are still forwarded.
        /// </summary>
        public bool InterceptRegularMessages { get; set; }

        /// <summary>
        /// Gets or sets whether no message is forwarded at all (they are still counted and logged).
        /// </summary>
        public bool SuppressMessageForwarding { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Submits a message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The submitted message.</returns>
        public ISubmittedMessage Submit(RawBuilderMessage message)
        {
            lock (this.contexts)
            {
                foreach (RawBuilderMessage context in this.contexts)
                {
                    context.CountSubmitted(message);
                }
            }

            ILogWriter log = LogManager.CodeGenerationLog;
            if (log != null)
            {
                log.WriteLine(message.Severity + ": " + message.MessageText);
            }

            if (!this.SuppressMessageForwarding && (!this.InterceptRegularMessages || message.Severity >= Severity.Warning))
            {
                Action<object, ISubmittedMessage> handler = this.MessageSubmitted;
                if (handler != null)
                {
                    handler(this, message);
                }
                else if (BuilderCore.Default.Preferences.CodeGenerationLogging.DisplayDetailLevel != VerbosityLevel.Silent || message.Severity >= Severity.Warning)
                {
                    BuilderCore.Default.WriteLineToOutput(message.Severity + ": " + message.MessageText, false);
                }
            }

            return message;
        }

        /// <summary>
        /// Submits a message and opens a context with it: it counts the errors submitted until the context is removed.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The submitted message.</returns>
        public ISubmittedMessage SubmitWithContext(RawBuilderMessage message)
        {
            this.Submit(message);
            lock (this.contexts)
            {
                this.contexts.Add(message);
            }

            return message;
        }

        /// <summary>
        /// Removes the message context opened last.
        /// </summary>
        public void RemoveContext()
        {
            lock (this.contexts)
            {
                if (this.contexts.Count > 0)
                {
                    this.contexts.RemoveAt(this.contexts.Count - 1);
                }
            }

            Action<object> handler = this.ContextRemoved;
            if (handler != null)
            {
                handler(this);
            }
        }

        #endregion
    }
}
