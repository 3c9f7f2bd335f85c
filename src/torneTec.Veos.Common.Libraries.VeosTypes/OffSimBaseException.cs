using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The base class of the exceptions of the application.
    /// </summary>
    public class OffSimBaseException : Exception
    {
        /// <summary>
        /// Creates a new exception without a message of its own.
        /// </summary>
        public OffSimBaseException()
        {
        }

        /// <summary>
        /// Creates a new exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public OffSimBaseException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new exception with the exception that caused it.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public OffSimBaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
