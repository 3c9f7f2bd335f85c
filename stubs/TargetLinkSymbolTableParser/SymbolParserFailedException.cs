// Stand-in for the exception of the TargetLink symbol-table parser wrapper (see TlParserWrapper.cs).
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.TargetLinkSymbolTableParser.Exceptions
{
    /// <summary>
    /// The symbol table of a binary could not be written.
    /// </summary>
    public class SymbolParserFailedException : OffSimBaseException
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">The reason.</param>
        public SymbolParserFailedException(string message)
            : base(message)
        {
        }
    }
}
