namespace torneTec.Veos.Common.Plugins.SmartFeatureManagerCodeGenerator
{
    /// <summary>
    /// This interface provides a Smart Feature Managers module view for the code generator.
    /// </summary>
    /// <remarks>
    /// Please note: Updates of the given model view are NOT persisted. Only modifications of the IVpuConfiguration instance
    /// within the module configuration (IConfiguration) will be persisted.
    /// </remarks>
    public interface ISmartFeatureManagers
    {
        /// <summary>
        /// Allows to get the information if the DsDAQ service is available in platform.
        /// </summary>
        bool DsDaqAvailable { get; }

        /// <summary>
        /// Allows to get the information if the DsRTT service is available in platform.
        /// </summary>
        bool DsRttAvailable { get; }

        /// <summary>
        /// Allows to get the information if the DsMD service is available in platform.
        /// </summary>
        bool DsMdAvailable { get; }
    }
}
