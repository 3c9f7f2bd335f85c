/*
 * Exception for validation failures: the constructor copies the builder message's code into
 * MessageCode and submits that message right away, before the exception is thrown or caught.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Exceptions
{
    internal class ValidationException : CodeGeneratorBaseException
    {
        public ValidationException(IBuilderMessage message) : base(CodeComments.ValidationError)
        {
            MessageCode = message.MessageCode;
            message.Submit();
        }

        public int MessageCode { get; private set; }
    }
}
