using torneTec.Veos.Common.Libraries.BuilderTypes.Exceptions;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception
{
    /// <summary>
    /// The base class of the exceptions of the code generators.
    /// </summary>
    public class CodeGeneratorBaseException : CodeGenerationException
    {
        #region Constructors

        /// <summary>
        /// Creates a new exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public CodeGeneratorBaseException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new exception caused by another.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        /// <param name="innerException">The exception that caused it.</param>
        public CodeGeneratorBaseException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
