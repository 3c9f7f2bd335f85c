using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
    /// <summary>
    /// A variable description cannot be written: a section of the A2L file is missing or ambiguous, an address cannot
    /// be calculated, the map file or the RTT tools are missing, or the TRZ file cannot be generated.
    /// </summary>
    internal class VariableDescriptionHandlerException : OffSimBaseException
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">What is wrong.</param>
        public VariableDescriptionHandlerException(string message)
            : base(message)
        {
        }
    }
}
