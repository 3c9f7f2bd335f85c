namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// Reference to an NVRAM block used by the DEM.
    /// </summary>
    public interface IDemNvramBlockId : IModuleContainer
    {
        /// <summary>
        /// Holds one NVRAM block reference as a string, resolved by name.
        /// </summary>
        [Description("")]
        string DemNvramBlockIdRef
        {
            get;
            set;
        }
    }
}
