using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages
{
    public class WriteFunctionNameShouldNotBeEmpty : RawBuilderMessage
    {
        public WriteFunctionNameShouldNotBeEmpty() : base(Severity.Error)
        {
            ModuleName = @"DapCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1330;
            MessageCode = 4;
            DialogFormat = DialogFormat.BuilderWithHotline;
        }
    }
}
