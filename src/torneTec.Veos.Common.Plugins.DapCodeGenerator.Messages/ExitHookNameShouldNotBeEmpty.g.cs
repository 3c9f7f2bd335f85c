using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages
{
    public class ExitHookNameShouldNotBeEmpty : RawBuilderMessage
    {
        public ExitHookNameShouldNotBeEmpty() : base(Severity.Error)
        {
            ModuleName = @"DapCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1330;
            MessageCode = 2;
            DialogFormat = DialogFormat.BuilderWithHotline;
        }
    }
}
