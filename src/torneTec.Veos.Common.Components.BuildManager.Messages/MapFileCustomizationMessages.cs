/*
 * Defines one Warning, code 30 under BuildManager 99/1100, raised with the module name when
 * map-file customization fails; the name is its single unencoded parameter.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Messages
{
    public class MapFileCustomizationFailedMessage: RawBuilderMessage
    {
        public MapFileCustomizationFailedMessage (string moduleName) :
            base(Severity.Warning)
        {
            ModuleName = "BuildManager";
            MainModuleNumber = 99;
            SubModuleNumber = 1100;
            MessageCode = 30;
            DialogFormat = DialogFormat.ModuleTextAndStackTrace;
            AddParameter(moduleName);
        }
    }
}
