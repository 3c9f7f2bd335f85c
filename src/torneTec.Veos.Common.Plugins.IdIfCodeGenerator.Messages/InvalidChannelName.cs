using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages
{
    /// <summary>
    ///     Construct when the 'Channel name' of a bus channel is not set.
    /// </summary>
    public class InvalidChannelName : RawBuilderMessage
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="controllerName">Name of the invalid controller</param>
        public InvalidChannelName(string controllerName) : base(Severity.Error)
        {
            ModuleName = "IdIfCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1360;
            // Code 4 within module 99, sub-module 1360; sibling messages use 1, 2, 3, 5, 7 and 8.
            MessageCode = 4;
            DialogFormat = DialogFormat.ParameterList;
            // The controller name is the only entry shown in the ParameterList dialog.
            AddParameter(controllerName);
        }
    }
}
