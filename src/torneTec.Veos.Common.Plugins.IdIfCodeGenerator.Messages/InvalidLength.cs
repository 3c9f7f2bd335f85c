using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages
{
    /// <summary>
    ///     Construct when the length of a bus message is not between 0 and 8 Bytes.
    /// </summary>
    public class InvalidLength : RawBuilderMessage
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="name">Name of the invalid value</param>
        public InvalidLength(string name) : base(Severity.Error)
        {
            ModuleName = "IdIfCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1360;
            // Code 1 within module 99, sub-module 1360; it must stay distinct from the other
            // generator messages' codes.
            MessageCode = 1;
            DialogFormat = DialogFormat.ParameterList;
            AddParameter(name);
        }
    }
}
