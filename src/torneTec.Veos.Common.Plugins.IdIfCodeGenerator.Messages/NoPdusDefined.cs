/*
 * Builds a warning-level message for when no PDUs are defined. It sets module name
 * IdIfCodeGenerator, module numbers 99 and 1360 and code 7, and adds no parameter to its
 * parameter-list dialog.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages
{
    /// <summary>
    ///     Constructs when no PDUs are defined
    /// </summary>
    public class NoPdusDefined : RawBuilderMessage
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public NoPdusDefined() : base(Severity.Warning)
        {
            ModuleName = "IdIfCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1360;
            MessageCode = 7;
            DialogFormat = DialogFormat.ParameterList;
        }
    }
}
