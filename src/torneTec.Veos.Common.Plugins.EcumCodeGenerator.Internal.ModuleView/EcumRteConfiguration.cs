/*
 * Supplies the constant RTE header file name and mode-switch call name, which EcumCodeGenerator
 * passes to the RTE header it writes when RTE is available.
 */
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.ModuleView
{
    public class EcumRteConfiguration : IEcumRteConfiguration
    {
        public EcumRteConfiguration(IEcuM configuration)
        {
            HeaderFile = "Rte_EcuMSwc.h";
            RteSwitch = "Rte_Switch_currentMode_currentMode";
        }

        public string HeaderFile
        { get; private set; }

        public string RteSwitch
        { get; private set; }
    }
}
