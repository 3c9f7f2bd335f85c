/*
 * Wraps a submitted message as a code generator exception, passing its text to the base exception
 * and keeping its numeric code in MessageCode.
 */
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Exceptions
{
    public class EcumCodeGeneratorException : CodeGeneratorBaseException
    {
        public EcumCodeGeneratorException(ISubmittedMessage message)
            : base(message.MessageText)
        {
            MessageCode = message.MessageCode;
        }

        public int MessageCode { get; private set; }
    }
}
