using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages
{
    /// <summary>
    ///     Construct when a required configuration is not specified
    /// </summary>
    public class ParameterNotSet : RawBuilderMessage
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="name">Name of the parameter that is not set</param>
        public ParameterNotSet(string name) : base(Severity.Error)
        {
            ModuleName = "IdIfCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1360;
            // Code 3 within module 99, sub-module 1360; it must stay distinct from the other
            // generator messages' codes.
            MessageCode = 3;
            DialogFormat = DialogFormat.ParameterList;
            AddParameter(name);
        }
    }
}
