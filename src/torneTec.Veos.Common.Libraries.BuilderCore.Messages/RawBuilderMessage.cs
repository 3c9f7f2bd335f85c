using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;

namespace torneTec.Veos.Common.Libraries.BuilderCore.Messages
{
    /// <summary>
    /// The base class of the builder's messages. A message is submitted through the message forwarder of
    /// <see cref="BuilderCore.Default"/>.
    /// </summary>
    public class RawBuilderMessage : OffSimRawMessage, IBuilderMessage, ISubmittedMessage
    {
        #region Fields

        private int errorsInContext;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new message.
        /// </summary>
        /// <param name="severity">The severity of the message.</param>
        protected RawBuilderMessage(Severity severity)
            : base(severity)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the kind of the message, following from its severity.
        /// </summary>
        public MessageContextKind MessageContext
        {
            get
            {
                if (this.Severity >= Severity.Critical)
                {
                    return MessageContextKind.Fatal;
                }

                if (this.Severity >= Severity.Error)
                {
                    return MessageContextKind.Error;
                }

                return this.Severity == Severity.Warning ? MessageContextKind.Warning : MessageContextKind.Information;
            }
        }

        /// <summary>
        /// Gets whether this message, or a message submitted in the context it opened, is an error.
        /// </summary>
        public bool HasErrors
        {
            get { return this.Severity >= Severity.Error || this.errorsInContext > 0; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Closes the message context opened last.
        /// </summary>
        public static void RemoveContext()
        {
            BuilderCore.Default.MessageForwarder.RemoveContext();
        }

        /// <summary>
        /// Submits the message.
        /// </summary>
        /// <returns>The submitted message.</returns>
        public ISubmittedMessage Submit()
        {
            return BuilderCore.Default.MessageForwarder.Submit(this);
        }

        /// <summary>
        /// Submits the message and opens a context with it, until <see cref="RemoveContext"/>.
        /// </summary>
        /// <param name="collapsed">Whether a message browser shows the context's messages collapsed below this one.</param>
        /// <returns>The submitted message.</returns>
        public ISubmittedMessage SubmitWithContext(bool collapsed)
        {
            return BuilderCore.Default.MessageForwarder.SubmitWithContext(this);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Counts a message submitted in the context of this message.
        /// </summary>
        /// <param name="message">The submitted message.</param>
        internal void CountSubmitted(RawBuilderMessage message)
        {
            if (message.Severity >= Severity.Error)
            {
                this.errorsInContext++;
            }
        }

        #endregion
    }
}
