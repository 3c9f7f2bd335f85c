namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the configuration for a DemPredebounceTimeBase.
    /// </summary>
    public interface IDemPreDebounceTimeBase : IModuleContainer
    {
        /// <summary>
        /// Defines the selected debounce algorithm
        /// </summary>
        [Description("Defines the selected debounce algorithm")]
        EnumDemPreDebounceName3 DemPreDebounceName
        {
            // EnumDemPreDebounceName3 is specific to this container.
            get;
            set;
        }

        /// <summary>
        /// Defines the time out duration in ms for Event Failed qualification.
        ///
        /// Range defined in the DEM SWS as 0 .. 2^32, this parameter contains a value in milliseconds.
        ///
        /// The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.
        /// </summary>
        [Description(@"Defines the time out duration in ms for Event Failed qualification.

                                                                Range defined in the DEM SWS as 0 .. 2^32, this parameter contains a value in milliseconds.

                                                                The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.")]
        long DemTimeFailedThreshold
        {
            // Milliseconds in the range 0..2^32. A long is needed because 2^32 does not fit in a
            // uint. A value of 1500 means 1.5 s before FAILED qualification.
            get;
            set;
        }

        /// <summary>
        /// Defines the time out duration in ms for Event Passed qualification.
        ///
        /// Range defined in the DEM SWS as 0 .. 2^32, this parameter contains a value in milliseconds.
        ///
        /// The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.
        /// </summary>
        [Description(@"Defines the time out duration in ms for Event Passed qualification.

                                                                Range defined in the DEM SWS as 0 .. 2^32, this parameter contains a value in milliseconds.

                                                                The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.")]
        long DemTimePassedThreshold
        {
            // Same unit and range as DemTimeFailedThreshold. The two are independent, so passing
            // and failing can take different times.
            get;
            set;
        }
    }
}
