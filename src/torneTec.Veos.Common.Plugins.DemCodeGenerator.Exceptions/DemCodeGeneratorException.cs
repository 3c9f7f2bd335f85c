namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Exceptions
{
    using torneTec.Veos.Common.Libraries.VeosTypes;

    /// <summary>
    /// This exception should be thrown whenever the DemCodeGenerator encounters an error.
    /// </summary>
    public class DemCodeGeneratorException : OffSimBaseException
    {
        /// <summary>
        /// Creates a new, empty <see cref="DemCodeGeneratorException"/> instance.
        /// </summary>
        public DemCodeGeneratorException()
        {
        }

        /// <summary>
        /// Creates a new <see cref="DemCodeGeneratorException"/> instance with the given exception message.
        /// </summary>
        /// <param name="message">the exception message</param>
        public DemCodeGeneratorException(string message) : base(message)
        {
        }
    }
}
