// Stand-in for the CommandLineArgumentsParser package (namespace CommandLineParser), which no package registry here
// serves. Written from VpuGenerator's calls; it is not the package's code.
using System;

namespace CommandLineParser.Exceptions
{
    /// <summary>
    /// Thrown when an argument that is not optional is not given.
    /// </summary>
    public class MandatoryArgumentNotSetException : Exception
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public MandatoryArgumentNotSetException(string message)
            : base(message)
        {
        }
    }
}
