/*
 * Validation error that records the builder message's code and submits that message when it is
 * constructed.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Exceptions
{
    internal class ValidationException : CodeGeneratorBaseException
    {
        public ValidationException(IBuilderMessage message) : base(Messages.CodeComments.ValidationError)
        {
            MessageCode = message.MessageCode;
            // The message is submitted during construction, so it is reported even when a caller
            // catches and discards the exception, as ComCodeGenerator.ValidateInternal and
            // CreateModuleViewInternal do.
            message.Submit();
        }

        /// <summary>
        /// Keeps the numeric code so code that catches the exception can tell which check failed.
        /// </summary>
        public int MessageCode { get; private set; }
    }
}
