using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Exceptions
{
    /// <summary>
    /// The base class of the exceptions of code generation.
    /// </summary>
    public class CodeGenerationException : Exception
    {
        #region Constructors

        /// <summary>
        /// Creates a new exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public CodeGenerationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new exception caused by another.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        /// <param name="innerException">The exception that caused it.</param>
        public CodeGenerationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
