using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages
{
    /// <summary>
    ///     Construct when the 'Channel Speed' of a bus channel is not set.
    /// </summary>
    public class InvalidBusSpeed : RawBuilderMessage
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public InvalidBusSpeed(string controllerName) : base(Severity.Error)
        {
            ModuleName = "IdIfCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1360;
            // Code 5 identifies this message within module 99, sub-module 1360; each message class
            // of this generator uses a different code.
            MessageCode = 5;
            DialogFormat = DialogFormat.ParameterList;
            AddParameter(controllerName);
        }
    }
}
