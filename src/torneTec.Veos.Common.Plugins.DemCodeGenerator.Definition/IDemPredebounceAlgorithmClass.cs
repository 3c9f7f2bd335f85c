namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the configuration for a DemPredebounceAlgorithmClass.
    /// </summary>
    public interface IDemPredebounceAlgorithmClass : IModuleContainer
    {
        /// <summary>
        /// Selects which of the four algorithm collections below applies to this entry.
        /// </summary>
        EnumDemPredebounceAlgorithmClass ChoiceDemPredebounceAlgorithmClass
        {
            get;
            set;
        }

        /// <summary>
        /// This container contains the configuration (parameters) for DemPredebounceCounterBased
        /// </summary>
        [Description("This container contains the configuration (parameters) for DemPredebounceCounterBased")]
        IContainers<IDemPreDebounceCounterBased> DemPreDebounceCounterBased
        {
            // Get-only, like the other three collections. Read the one that matches
            // ChoiceDemPredebounceAlgorithmClass.
            get;
        }

        /// <summary>
        /// This container contains the configuration (parameters) for DemPredebounceFrequencyBased .
        /// </summary>
        [Description("This container contains the configuration (parameters) for DemPredebounceFrequencyBased .")]
        IContainers<IDemPreDebounceFrequencyBased> DemPreDebounceFrequencyBased
        {
            get;
        }

        /// <summary>
        /// This container contains the configuration (parameters) for DemPredebounceMonitorInternal
        /// </summary>
        [Description("This container contains the configuration (parameters) for DemPredebounceMonitorInternal")]
        IContainers<IDemPreDebounceMonitorInternal> DemPreDebounceMonitorInternal
        {
            get;
        }

        /// <summary>
        /// This container contains the configuration (parameters) for DemPredebounceTimeBased.
        /// </summary>
        [Description("This container contains the configuration (parameters) for DemPredebounceTimeBased.")]
        IContainers<IDemPreDebounceTimeBase> DemPreDebounceTimeBase
        {
            get;
        }
    }
}
