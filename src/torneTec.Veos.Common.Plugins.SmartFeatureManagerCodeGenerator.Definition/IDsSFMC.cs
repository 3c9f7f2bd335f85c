using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.SmartFeatureManagerCodeGenerator.Definition
{
    /// <summary>
    /// This interface is the automatically generated TDL based runtime access interface for configuration.
    /// </summary>
    [DefinitionRef("/torneTec_VEOS/DsSFMC")]
    public interface IDsSFMC : IModule
    {
        /// <summary>
        /// Collection of general parameters of DsSFMC module.
        /// </summary>
        [Description("General configuration items for the torneTec Smart Feature Managers.")]
        IDsSFMCGeneral DsSFMCGeneral { get; }
    }
    /////////////////////////////////
    // Group: /torneTec_VEOS/DsSFMC/DsSFMCGeneral
    /////////////////////////////////

    /// <summary>
    /// This interface is the automatically generated TDL based runtime access interface for configuration.
    /// </summary>
    public interface IDsSFMCGeneral : IModuleContainer
    {
        /// <summary>
        /// This parameter is a boolean. It allows to switch on or off the torneTec Data Acquisition Smart Feature Manager.
        /// </summary>
        [Description("Enables or disables the support for torneTec data acquisition services (DsDAQ).")]
        bool DsSFMCDataAcquisition { get; set; }
        /// <summary>
        /// This parameter is a boolean. It allows to switch on or off the torneTec Motion Service Smart Feature Manager.
        /// </summary>
        [Description("Enables or disables the support for motion services (DsMD).")]
        bool DsSFMCMotionServiceSupport { get; set; }
        /// <summary>
        /// This parameter is a boolean. It allows to switch on or off the torneTec Realtime Testing Smart Feature Manager.
        /// </summary>
        [Description("Enables or disables the support for real time testing services (DsRTT).")]
        bool DsSFMCRealTimeTestingSupport { get; set; }
    }
}
