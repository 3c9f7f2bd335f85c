using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using System;

namespace torneTec.Veos.Common.Plugins.SabCodeGenerator.Exceptions
{
    /// <summary>
    /// Exception type to indicate problems during execution of 
    /// the torneTec.Veos.Common.Plugins.SabCodeGenerator.
    /// </summary>
    public class SabCodeGeneratorException : CodeGeneratorBaseException
    {
        /// <summary>
        /// Creates a new instance of <code>SabCodeGeneratorException</code>. 
        /// </summary>
        /// <param name="message">
        /// Message indicating problem description of this exception.
        /// </param>
        public SabCodeGeneratorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new instance of <code>SabCodeGeneratorException</code>. 
        /// </summary>
        /// <param name="message">
        ///  Message indicating problem description of this exception.
        /// </param>
        /// <param name="innerException">
        /// Exception occurred in the execution of the SabCodeGenerator.
        /// </param>
        public SabCodeGeneratorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
