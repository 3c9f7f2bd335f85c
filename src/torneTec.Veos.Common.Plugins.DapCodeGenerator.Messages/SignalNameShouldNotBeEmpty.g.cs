using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages
{
    public class SignalNameShouldNotBeEmpty : RawBuilderMessage
    {
        public SignalNameShouldNotBeEmpty() : base(Severity.Error)
        {
            ModuleName = @"DapCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1330;
            MessageCode = 5;
            DialogFormat = DialogFormat.BuilderWithHotline;
        }
    }
}
