namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the configuration for a DemPredebounceMonitorInternal.
    /// </summary>
    public interface IDemPreDebounceMonitorInternal : IModuleContainer
    {
        /// <summary>
        /// Defines the selected debounce algorithm
        /// </summary>
        [Description("Defines the selected debounce algorithm")]
        EnumDemPreDebounceName2 DemPreDebounceName
        {
            // EnumDemPreDebounceName2 is specific to this container.
            get;
            set;
        }

        /// <summary>
        /// This container defines the function that the OEM uses to obtain the value of the fault detection counter.
        /// In case the container has a parameter DemCallbackGetFDCntFnc, the function is provided through this name by another BSW.
        /// In case this parameter is not present, the name of this container is the name of a port requiring the interface CallbackGetFaultDetectionCounter
        /// </summary>
        [Description(@"This container defines the function that the OEM uses to obtain the value of the fault detection counter.
                                                                In case the container has a parameter DemCallbackGetFDCntFnc, the function is provided through this name by another BSW.
                                                                In case this parameter is not present, the name of this container is the name of a port requiring the interface CallbackGetFaultDetectionCounter")]
        IDemCallbackGetFDCnt DemCallbackGetFDCnt
        {
            // Get-only. When DemCallbackGetFDCntFnc is set, the counter comes from that function
            // in another BSW. Otherwise the container's name becomes the name of a port requiring
            // CallbackGetFaultDetectionCounter.
            get;
        }
    }
}
