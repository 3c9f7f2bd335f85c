using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    /// <summary>
    /// The symbol table parser cannot be found.
    /// </summary>
    public class SymbolTableParserNotFound : RawBuilderMessage
    {
        /// <summary>
        /// Creates the message.
        /// </summary>
        public SymbolTableParserNotFound()
            : base(Severity.Error)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 10;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
        }
    }
}
