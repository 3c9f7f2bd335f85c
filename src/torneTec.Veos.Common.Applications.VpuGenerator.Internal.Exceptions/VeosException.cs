using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Applications.VpuGenerator.Internal.Exceptions
{
    /// <summary>
    /// A runtime exception.
    /// </summary>
    public class VpuGeneratorException : OffSimBaseException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">exception message</param>
        public VpuGeneratorException(string message)
            : base(message)
        {
        }
    }
}
