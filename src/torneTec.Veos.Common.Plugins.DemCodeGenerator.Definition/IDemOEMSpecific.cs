using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    /// <summary>
    /// Container of manufacturer-specific settings of an event class (DemEventClass/DemOEMSpecific); the Dem code
    /// generator reads none of them.
    /// </summary>
    public interface IDemOEMSpecific : IModuleContainer
    {
    }
}
