// Stand-in for SystemDesk's Container Manager API (ContainerApi.Messages): the message pool, message contexts and
// raw messages that the Container Manager reports through. Written from the calls of TargetLink's container
// import/export handler (002); it is not SystemDesk's code.
using System.Collections.Generic;
using System.Linq;

namespace torneTec.SystemDesk.ContainerManager.ContainerApi.Messages
{
    /// <summary>
    /// The severity of a raw message.
    /// </summary>
    public enum RawMessageSeverity
    {
        /// <summary>An information.</summary>
        Info = 0,

        /// <summary>A warning.</summary>
        Warning = 1,

        /// <summary>An error.</summary>
        Error = 2
    }

    /// <summary>
    /// A message of the Container Manager.
    /// </summary>
    public interface IRawMessage
    {
        /// <summary>Gets the severity.</summary>
        RawMessageSeverity Severity { get; }

        /// <summary>Gets the text.</summary>
        string Text { get; }
    }

    /// <summary>
    /// The messages submitted after a start-context message.
    /// </summary>
    public interface IMessageContext
    {
        /// <summary>Gets whether no error was submitted in the context.</summary>
        bool Success { get; }

        /// <summary>Gets whether an error was submitted in the context.</summary>
        bool AnyError { get; }

        /// <summary>Gets whether a warning was submitted in the context.</summary>
        bool AnyWarning { get; }

        /// <summary>Gets the messages submitted in the context.</summary>
        IEnumerable<IRawMessage> AllChildren { get; }
    }

    /// <summary>
    /// A message that the Container Manager submits to the message pool.
    /// </summary>
    public class RawMessage : IRawMessage
    {
        /// <summary>
        /// Creates a message.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="text">The text.</param>
        public RawMessage(RawMessageSeverity severity, string text)
        {
            this.Severity = severity;
            this.Text = text;
        }

        /// <summary>Gets the severity.</summary>
        public RawMessageSeverity Severity { get; private set; }

        /// <summary>Gets the text.</summary>
        public string Text { get; private set; }

        /// <summary>
        /// Submits the message to the current context of the message pool.
        /// </summary>
        public void Submit()
        {
            MessagePool.CurrentContext.Add(this);
        }
    }

    /// <summary>
    /// The message that starts a new message context.
    /// </summary>
    public class StartContextMessage
    {
        /// <summary>The title of the context.</summary>
        private readonly string title;

        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="title">The title of the context, e.g. "DdContainer API Export".</param>
        public StartContextMessage(string title)
        {
            this.title = title;
        }

        /// <summary>
        /// Submits the message: the messages submitted from now on belong to the new context.
        /// </summary>
        /// <returns>The new context.</returns>
        public IMessageContext Submit()
        {
            return MessagePool.StartContext(this.title);
        }
    }

    /// <summary>
    /// A message context: a title and the messages submitted in it.
    /// </summary>
    public class MessageContext : IMessageContext
    {
        /// <summary>The messages submitted in the context.</summary>
        private readonly List<IRawMessage> children = new List<IRawMessage>();

        /// <summary>
        /// Creates a context.
        /// </summary>
        /// <param name="title">The title.</param>
        public MessageContext(string title)
        {
            this.Title = title;
        }

        /// <summary>Gets the title.</summary>
        public string Title { get; private set; }

        /// <summary>Gets whether no error was submitted in the context.</summary>
        public bool Success
        {
            get { return !this.AnyError; }
        }

        /// <summary>Gets whether an error was submitted in the context.</summary>
        public bool AnyError
        {
            get { return this.children.Any(message => message.Severity == RawMessageSeverity.Error); }
        }

        /// <summary>Gets whether a warning was submitted in the context.</summary>
        public bool AnyWarning
        {
            get { return this.children.Any(message => message.Severity == RawMessageSeverity.Warning); }
        }

        /// <summary>Gets the messages submitted in the context.</summary>
        public IEnumerable<IRawMessage> AllChildren
        {
            get { return this.children; }
        }

        /// <summary>
        /// Adds a message to the context.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Add(IRawMessage message)
        {
            this.children.Add(message);
        }
    }

    /// <summary>
    /// The pool of the Container Manager's message contexts.
    /// </summary>
    public static class MessagePool
    {
        /// <summary>The contexts started since the pool was last cleared.</summary>
        private static readonly List<MessageContext> contexts = new List<MessageContext>();

        /// <summary>
        /// Gets the context that receives the messages: the last one started (one is started if there is none).
        /// </summary>
        public static MessageContext CurrentContext
        {
            get { return contexts.Count > 0 ? contexts[contexts.Count - 1] : StartContext(string.Empty); }
        }

        /// <summary>
        /// Removes all contexts and their messages.
        /// </summary>
        public static void Clear()
        {
            contexts.Clear();
        }

        /// <summary>
        /// Starts a new context.
        /// </summary>
        /// <param name="title">The title of the context.</param>
        /// <returns>The context.</returns>
        internal static MessageContext StartContext(string title)
        {
            MessageContext context = new MessageContext(title);
            contexts.Add(context);
            return context;
        }
    }
}
