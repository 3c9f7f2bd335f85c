using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The symbol table parser failed.
    /// </summary>
    public class SymbolTableParserFailed : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="reason">The reason the parser gives.</param>
        public SymbolTableParserFailed(string reason)
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 11;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(reason);
        }
    }
}
