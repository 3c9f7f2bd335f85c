using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Messages
{
    /// <summary>
    /// A builder message that has been submitted.
    /// </summary>
    public interface ISubmittedMessage : IOffSimRawMessage
    {
        /// <summary>Gets the kind of the message.</summary>
        MessageContextKind MessageContext { get; }

        /// <summary>
        /// Gets whether this message, or a message submitted in the context this message opened, is an error.
        /// </summary>
        bool HasErrors { get; }
    }
}
