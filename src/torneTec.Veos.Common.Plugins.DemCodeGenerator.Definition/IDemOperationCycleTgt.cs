namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the general and event specific operation cycle configuration.
    /// </summary>
    public interface IDemOperationCycleTgt : IModuleContainer
    {
        /// <summary>
        /// List of cycles for the DEM to be supported by API Dem_SetOperationCycleState in SW-C. Therein, only the symbolic names shall be used. The declaration is given via Dem.h. Further cycles can be specified as part of the DEM delivery.
        /// </summary>
        [Description("List of cycles for the DEM to be supported by API Dem_SetOperationCycleState in SW-C. Therein, only the symbolic names shall be used. The declaration is given via Dem.h. Further cycles can be specified as part of the DEM delivery.")]
        EnumDemOperationCycle DemOperationCycle
        {
            // The enum gives the kind of cycle. The container's short name supplies its symbolic
            // name for Dem_SetOperationCycleState and for event references to operation cycles.
            get;
            set;
        }
    }
}
