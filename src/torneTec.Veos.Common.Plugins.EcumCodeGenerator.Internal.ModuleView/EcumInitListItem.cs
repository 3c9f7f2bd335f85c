/*
 * Adapts the four driver-init item interfaces into one init-list entry that holds a module ID and
 * service and joins them into a function name.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.ModuleView
{
    public class EcumInitListItem : IEcumInitListItem
    {
        /// <summary>
        /// All four constructors copy the same two members; only the source interface differs.
        /// </summary>
        public EcumInitListItem(IEcuMDriverInitItem item)
        {
            ModuleID = item.EcuMModuleID;
            Service = item.EcuMModuleService;
        }
        public EcumInitListItem(IEcuMDriverInitItem1 item)
        {
            ModuleID = item.EcuMModuleID;
            Service = item.EcuMModuleService;
        }
        public EcumInitListItem(IEcuMDriverInitItem2 item)
        {
            ModuleID = item.EcuMModuleID;
            Service = item.EcuMModuleService;
        }
        public EcumInitListItem(IEcuMDriverInitItem3 item)
        {
            ModuleID = item.EcuMModuleID;
            Service = item.EcuMModuleService;
        }

        #region Implementation of IEcumInitListItem

        public string FunctionName
        {
            // Built on every read. For example, ModuleID "Can" and Service "Init" give "Can_Init",
            // and a null part becomes an empty string.
            get { return ModuleID + "_" + Service; }
        }

        public string ModuleID
        { get; set; }

        public string Service
        { get; set; }

        #endregion
    }
}
