namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the event specific event parameters and a reference to the event specific configuration of 
    /// debouncing and operation cycle
    /// </summary>
    public interface IDemEventClass : IModuleContainer
    {
        /// <summary>
        /// This is TRUE when the event is affected by the DEM PTO handling
        /// </summary>
        [Description("This is TRUE when the event is affected by the DEM PTO handling")]
        bool DemConsiderPtoStatus
        {
            // Read together with IDemGeneral.DemPTOSupport, which switches PTO support on or off
            // for the whole module.
            get;
            set;
        }

        /// <summary>
        /// The event destination assigns events to none, one or multiple origins. 
        /// If no event destination is assigned to a specific event, the event is handled internally and is not visible externally to the DCM.
        /// If more than one event destination is assigned to a specific event, the event can be present in the corresponding origins.
        /// </summary>
        [Description(@"The event destination assigns events to none, one or multiple origins. 
                                                If no event destination is assigned to a specific event, the event is handled internally and is not visible externally to the DCM.
                                                If more than one event destination is assigned to a specific event, the event can be present in the corresponding origins.

                                                ImplementationType:")]
        IParameters<EnumDemEventDestination> DemEventDestination
        {
            // There is no setter, so consumers work with the returned collection and cannot
            // replace it. An empty collection keeps the event internal and invisible to the DCM.
            // Several entries make the event present in each listed origin.
            get;
        }

        /// <summary>
        /// Priority of an event, in view of full event buffer (ref. to Dem104).
        /// </summary>
        [Description("Priority of an event, in view of full event buffer (ref. to Dem104).")]
        long DemEventPriority
        {
            // Decides which event keeps its place once the event buffer is full. The interface
            // puts no bound on the value, so whoever writes or reads it must check the range.
            get;
            set;
        }

        /// <summary>
        /// If this parameter is set to true, then the Prestorage of FreezeFrames is supported by the assigned event. This parameter is useful to calculate the buffer size.
        /// </summary>
        [Description("If this parameter is set to true, then the Prestorage of FreezeFrames is supported by the assigned event. This parameter is useful to calculate the buffer size.")]
        bool DemFFPrestorageSupported
        {
            // Depends on IDemGeneral.DemMaxNumberPrestoredFF. A value of zero there means the ECU
            // supports no prestorage at all.
            get;
            set;
        }

        /// <summary>
        /// (Dem104) general switch to allow healing/unlearning or not.
        ///
        /// true = healing/unlearning allowed
        /// false = healing/unlearning not allowed
        /// </summary>
        [Description(@"(Dem104) general switch to allow healing/unlearning or not.

                                                true = healing/unlearning allowed
                                                false = healing/unlearning not allowed")]
        bool DemHealingAllowed
        {
            // Gate for healing. The healing count and healing cycle below describe how healing
            // happens once this allows it.
            get;
            set;
        }

        /// <summary>
        /// cycles needed to heal/erase event (ref. Dem104). This parameter is optional (depends on OEM).
        /// </summary>
        [Description("cycles needed to heal/erase event (ref. Dem104). This parameter is optional (depends on OEM).")]
        long? DemHealingCycleCounter
        {
            // Nullable because the parameter is optional. Null means not configured, which differs
            // from zero cycles. C# arithmetic on a null long? gives null, so check HasValue before
            // using the count.
            get;
            set;
        }

        /// <summary>
        /// Defines a Enable Condition. 
        /// This parameter is optional and depends on manufacturer.
        /// </summary>
        [Description(@"Defines a Enable Condition. 
                                                This parameter is optional and depends on manufacturer.")]
        IParameters<string> DemEnableConditionRef
        {
            // Each entry is a string reference to an enable condition configured in
            // IDemGeneral.DemEnableCondition.
            get;
        }

        /// <summary>
        /// optional reference to the healing cycle
        /// </summary>
        [Description("optional reference to the healing cycle")]
        string DemHealingCycleRef
        {
            // Optional string reference to an operation cycle, resolved by name like
            // DemOperationCycleRef.
            get;
            set;
        }

        /// <summary>
        /// Kind of operation cycle for the event (e.g. power cycle, driving cycle, ...)
        /// </summary>
        [Description("Kind of operation cycle for the event (e.g. power cycle, driving cycle, ...)")]
        string DemOperationCycleRef
        {
            // Resolved by name against IDemGeneral.DemOperationCycleTgt, whose container short
            // names serve as the symbolic cycle names.
            get;
            set;
        }

        /// <summary>
        /// This container contains the event specific configuration of Indicators.
        /// </summary>
        [Description("This container contains the event specific configuration of Indicators.")]
        IContainers<IDemIndicatorAttribute> DemIndicatorAttribute
        {
            // Get-only. Indicator links for this event live in the returned collection; the
            // collection itself cannot be replaced.
            get;
        }

        /// <summary>
        /// This container contains the configuaration for OEM specific additional parameter.
        /// </summary>
        [Description("This container contains the configuaration for OEM specific additional parameter.")]
        IContainers<IDemOEMSpecific> DemOEMSpecific
        {
            get;
        }

        /// <summary>
        /// Used algorithm class (
        /// Dem_PredebounceMonitorInternal, Dem_PredebounceFrequencyBased, Dem_PredebounceCounterBased, 
        /// Dem_PredebounceTimeBased) depends on parameter EventClass.PredebounceAlgorithm
        /// 
        /// It is possible to assign more then one algorithm to one event. This is useful if  the behaviour of debouncing depends on other things, like status of DTC. Example: If the event doesn't occurs before, Debounce Algorithm A with paramater set A is used. If the event occurs again, then Debounce Algorithm B with paratmeter set B is used.
        /// </summary>
        [Description(@"Used algorithm class (
                                                Dem_PredebounceMonitorInternal, Dem_PredebounceFrequencyBased, Dem_PredebounceCounterBased, 
                                                Dem_PredebounceTimeBased) depends on parameter EventClass.PredebounceAlgorithm

                                                It is possible to assign more then one algorithm to one event. This is useful if  the behaviour of debouncing depends on other things, like status of DTC. Example: If the event doesn't occurs before, Debounce Algorithm A with paramater set A is used. If the event occurs again, then Debounce Algorithm B with paratmeter set B is used.")]
        IContainers<IDemPredebounceAlgorithmClass> DemPredebounceAlgorithmClass
        {
            // Several entries are allowed so that debouncing can switch parameter sets, for
            // example depending on the DTC status. Each entry selects its own algorithm through
            // ChoiceDemPredebounceAlgorithmClass.
            get;
        }
    }
}
