using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The base class of the exceptions of the application.
    /// </summary>
    public class OffSimBaseException : Exception
    {
        /// <summary>
        /// Creates a new exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public OffSimBaseException(string message)
            : base(message)
        {
        }
    }
}
