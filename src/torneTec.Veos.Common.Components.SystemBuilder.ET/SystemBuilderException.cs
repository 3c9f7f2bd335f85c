using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SystemBuilder.ET
{
    /// <summary>
    /// Thrown when a simulation system cannot be built.
    /// </summary>
    public class SystemBuilderException : OffSimBaseException
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public SystemBuilderException(string message)
            : base(message)
        {
        }
    }
}
