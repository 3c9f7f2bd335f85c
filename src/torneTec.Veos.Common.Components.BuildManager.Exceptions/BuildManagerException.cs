using System;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Exceptions
{
    /// <summary>
    /// A build failed for a reason the build manager reported.
    /// </summary>
    public class BuildManagerException : OffSimBaseException
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">The text of the reported message.</param>
        public BuildManagerException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates the exception with its cause.
        /// </summary>
        /// <param name="message">The text of the reported message.</param>
        /// <param name="innerException">The cause.</param>
        public BuildManagerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
