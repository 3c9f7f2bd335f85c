using System;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Validation
{
    /// <summary>
    /// Stops a validation: a constraint of severity Error is violated, or the validation failed internally.
    /// </summary>
    public class ValidationException : Exception
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">The message.</param>
        public ValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The exception that caused it.</param>
        public ValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
