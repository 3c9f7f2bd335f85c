using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages
{
    /// <summary>
    ///     Construct when no CAN controller is configured .
    /// </summary>
    public class NoControllers : RawBuilderMessage
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="pduName">Name of the invalid PDU</param>
        public NoControllers(string pduName) : base(Severity.Error)
        {
            ModuleName = "IdIfCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1360;
            // Code 8 within module 99, sub-module 1360; the single constructor argument is the
            // dialog's only parameter.
            MessageCode = 8;
            DialogFormat = DialogFormat.ParameterList;
            AddParameter(pduName);
        }
    }
}
