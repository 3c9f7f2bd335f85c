namespace torneTec.Veos.Common.Libraries.BuilderTypes.Messages
{
    /// <summary>
    /// A message of the builder (code generators, build manager, ...) that can be submitted.
    /// </summary>
    public interface IBuilderMessage
    {
        /// <summary>Gets the message code.</summary>
        int MessageCode { get; }

        /// <summary>
        /// Submits the message.
        /// </summary>
        /// <returns>The submitted message.</returns>
        ISubmittedMessage Submit();
    }
}
