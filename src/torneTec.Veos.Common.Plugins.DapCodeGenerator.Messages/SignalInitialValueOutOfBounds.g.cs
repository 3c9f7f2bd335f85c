using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages
{
    public class SignalInitialValueOutOfBounds : RawBuilderMessage
    {
        public SignalInitialValueOutOfBounds(string signalName) : base(Severity.Error)
        {
            ModuleName = @"DapCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1330;
            MessageCode = 6;
            DialogFormat = DialogFormat.BuilderWithHotline;
            AddParameter(
                signalName);
        }
    }
}
