using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages
{
    /// <summary>
    ///     Construct when the configured target PDU doesn't exists
    /// </summary>
    public class InvalidTargetPdu : RawBuilderMessage
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="pduName">Name of the invalid PDU</param>
        public InvalidTargetPdu(string pduName) : base(Severity.Error)
        {
            ModuleName = "IdIfCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1360;
            // Code 2 within module 99, sub-module 1360; it must stay distinct from the other
            // generator messages' codes.
            MessageCode = 2;
            DialogFormat = DialogFormat.ParameterList;
            AddParameter(pduName);
        }
    }
}
