namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the algorithm configuration for a Dem_PredebounceFrequencyBased parameterization.
    /// </summary>
    public interface IDemPreDebounceFrequencyBased : IModuleContainer
    {
        /// <summary>
        /// Defines duration of the Time Window.
        ///
        /// Range defined in the DEM SWS as 0 .. 2^32, this parameter contains a value in milliseconds.
        ///
        /// The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.
        /// </summary>
        [Description(@"Defines duration of the Time Window.

                                                                Range defined in the DEM SWS as 0 .. 2^32, this parameter contains a value in milliseconds.

                                                                The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.")]
        long DemDurationOfTimeWindow
        {
            // The range 0..2^32 ms is why this is a long. 2^32 = 4,294,967,296, which exceeds both
            // int.MaxValue and uint.MaxValue (4,294,967,295). A value of 1000 is a one-second
            // window.
            get;
            set;
        }

        /// <summary>
        /// Defines the selected debounce algorithm
        /// </summary>
        [Description("Defines the selected debounce algorithm")]
        EnumDemPreDebounceName1 DemPreDebounceName
        {
            // EnumDemPreDebounceName1 is specific to this container and differs from the other
            // algorithms' name enums.
            get;
            set;
        }

        /// <summary>
        /// Defines the threshold for FAILED-detection
        /// </summary>
        [Description("Defines the threshold for FAILED-detection")]
        long DemThresholdForEventTestedFailed
        {
            // Threshold for qualifying FAILED. It is set separately from the PASSED threshold, so
            // each direction is tuned on its own.
            get;
            set;
        }

        /// <summary>
        /// Defines the threshold for PASSED-detection
        /// </summary>
        [Description("Defines the threshold for PASSED-detection")]
        long DemThresholdForEventTestedPassed
        {
            // Threshold for qualifying PASSED, independent of the FAILED threshold above.
            get;
            set;
        }
    }
}
