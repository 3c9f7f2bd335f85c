using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages
{
    public class GroupFunctionEmptyMessage : RawBuilderMessage
    {
        public GroupFunctionEmptyMessage(string groupName, string functionName) : base(Severity.Warning)
        {
            ModuleName = @"DapCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1330;
            MessageCode = 7;
            DialogFormat = DialogFormat.BuilderWithHotline;
            AddParameter(
                groupName);
            AddParameter(
                functionName);
        }
    }
}
