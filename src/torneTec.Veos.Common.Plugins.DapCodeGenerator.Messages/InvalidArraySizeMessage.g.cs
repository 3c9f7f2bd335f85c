using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages
{
    public class InvalidArraySizeMessage : RawBuilderMessage
    {
        public InvalidArraySizeMessage(string signalReference, int arraySize) : base(Severity.Error)
        {
            ModuleName = @"DapCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1330;
            MessageCode = 8;
            DialogFormat = DialogFormat.BuilderWithHotline;
            AddParameter(
                signalReference);
            AddParameter(
                arraySize);
        }
    }
}
