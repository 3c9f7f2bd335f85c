using torneTec.CmnEcuConfigBaseServices.Messages;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Turns a plain error text (a compiler error of a generated wrapper, or a text message of the
    /// wrapper generator) into a message.
    /// </summary>
    public static class CSErrorBehavior
    {
        /// <summary>
        /// Message code of such messages.
        /// </summary>
        public const int MessageCode = 1030;

        /// <summary>
        /// Creates an error message that carries the text as its parameter.
        /// </summary>
        /// <param name="text">The error text.</param>
        /// <returns>The message.</returns>
        public static IMessage CreateMessage(string text)
        {
            BaseMessage message = new BaseMessage(Severity.Error, DialogFormat.OK, 100, 2042, MessageCode, "EcuConfigBaseServices");
            message.AddParameter(text);
            return message;
        }
    }
}
