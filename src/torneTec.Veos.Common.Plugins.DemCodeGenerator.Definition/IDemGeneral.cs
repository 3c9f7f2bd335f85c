namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the implementation specific configuration for enable conditions, extended data classes, indicators, freeze frame information, operation cycles and PID or DID sources. It furthermore defines the configuration of the PTO, FIM, and OBD.
    /// </summary>
    public interface IDemGeneral : IModuleContainer
    {
        /// <summary>
        /// Maximum number of elements in buffer for handling of BSW errors (ref. to Dem107).
        /// </summary>
        [Description("Maximum number of elements in buffer for handling of BSW errors (ref. to Dem107).")]
        long DemBswErrorBufferSize
        {
            // Capacity of the buffer for BSW errors. The interface places no bound on it.
            get;
            set;
        }

        /// <summary>
        /// Activate/Deactivate the Development Error Detection and Notification.
        ///
        /// true: Development Error Detection and Notification activated
        /// false: Development Error Detection and Notification deactivated
        /// </summary>
        [Description(@"Activate/Deactivate the Development Error Detection and Notification.

                                true: Development Error Detection and Notification activated
                                false: Development Error Detection and Notification deactivated")]
        bool DemDevErrorDetect
        {
            // Module-wide build switch for development error detection and notification.
            get;
            set;
        }

        /// <summary>
        /// Mask for the supported DTC status bits by the DEM. This mask is used by UDS service 0x19.
        /// </summary>
        [Description("Mask for the supported DTC status bits by the DEM. This mask is used by UDS service 0x19.")]
        long DemDtcStatusAvailabilityMask
        {
            // Only the low 8 bits carry meaning, because a UDS DTC status byte is one byte wide.
            // For example, 0x09 marks status bits 0 and 3 as supported.
            get;
            set;
        }

        /// <summary>
        /// Length of the DID and PID of FreezeFrames in Bytes.
        /// </summary>
        [Description("Length of the DID and PID of FreezeFrames in Bytes.")]
        long DemFFDataIDLength
        {
            // Byte length of every DID or PID identifier in a freeze frame. With a value of 2,
            // each identifier occupies two bytes.
            get;
            set;
        }

        /// <summary>
        /// Maximum number of events which can be stored in the mirror memory
        /// </summary>
        [Description("Maximum number of events which can be stored in the mirror memory")]
        long DemMaxNumberEventEntryMirror
        {
            // Capacity of the mirror memory. The four DemMaxNumberEventEntry values size each
            // event memory separately.
            get;
            set;
        }

        /// <summary>
        /// Maximum number of events which can be stored in the permanent memory
        /// </summary>
        [Description("Maximum number of events which can be stored in the permanent memory")]
        long DemMaxNumberEventEntryPermanent
        {
            // Capacity of the permanent memory, set independently of the primary, secondary and
            // mirror memories.
            get;
            set;
        }

        /// <summary>
        /// Maximum number of events which can be stored in the primary memory
        /// </summary>
        [Description("Maximum number of events which can be stored in the primary memory")]
        long DemMaxNumberEventEntryPrimary
        {
            // Capacity of the primary memory. Once it is full, each event's DemEventPriority
            // decides which entry keeps its place.
            get;
            set;
        }

        /// <summary>
        /// Maximum number of events which can be stored in the secondary memory
        /// </summary>
        [Description("Maximum number of events which can be stored in the secondary memory")]
        long DemMaxNumberEventEntrySecondary
        {
            // Capacity of the secondary memory, set independently of the other three.
            get;
            set;
        }

        /// <summary>
        /// Defines the maximum number for prestored FreezeFrames. If set to 0, then prestorage is not supported by the ECU.
        /// </summary>
        [Description("Defines the maximum number for prestored FreezeFrames. If set to 0, then prestorage is not supported by the ECU.")]
        long DemMaxNumberPrestoredFF
        {
            // Zero is a valid setting that turns prestorage off for the whole ECU, whatever
            // DemFFPrestorageSupported says on individual events.
            get;
            set;
        }

        /// <summary>
        /// This configuration switch defines whether OBD is supported or not
        /// </summary>
        [Description("This configuration switch defines whether OBD is supported or not")]
        bool DemOBDSupport
        {
            // Module-wide OBD switch. The PID sources and OBD-kind freeze frames in this model are
            // the OBD-related settings.
            get;
            set;
        }

        /// <summary>
        /// Defines whether PTO support is enabled or not
        /// </summary>
        [Description("Defines whether PTO support is enabled or not")]
        bool DemPTOSupport
        {
            // Module-wide PTO switch. Events opt in through IDemEventClass.DemConsiderPtoStatus.
            get;
            set;
        }

        /// <summary>
        /// Allow to configure the time for the periodic cyclic task (in ms). Please note: This configuration value shall be equal to the value in the ScheduleManager module.
        ///
        /// The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.
        ///
        /// min:
        /// A negative value is not allowed.
        ///
        /// upperMultiplicity:
        /// Exactly one TaskTime must be specified per configuration.
        ///
        /// lowerMultiplicity:
        /// Exactly one TaskTime must be specified per configuration.
        /// </summary>
        [Description(@"Allow to configure the time for the periodic cyclic task (in ms). Please note: This configuration value shall be equal to the value in the ScheduleManager module.

                                The AUTOSAR configuration standard is to use SI units, so this parameter is defined as float value in seconds. DEM configuration tools must convert this float value to the appropriate value format for the use in the software implementation of DEM.

                                min:
                                A negative value is not allowed.

                                upperMultiplicity:
                                Exactly one TaskTime must be specified per configuration.

                                lowerMultiplicity:
                                Exactly one TaskTime must be specified per configuration.")]
        long DemTaskTime
        {
            // Stored as a whole number in milliseconds, so 10 denotes a 10 ms task. It must equal
            // the cycle time in the ScheduleManager. A negative value is not allowed, which the
            // interface itself cannot prevent. Exactly one value is required per configuration.
            get;
            set;
        }

        /// <summary>
        /// Activate/Deactivate the notification to the Function Inhibition Manager. 
        ///
        /// true: FIM notification activated 
        /// false: FIM notification deactivated
        /// </summary>
        [Description(@"Activate/Deactivate the notification to the Function Inhibition Manager. 

                                true: FIM notification activated 
                                false: FIM notification deactivated")]
        bool DemTriggerFimReports
        {
            // Module-wide switch for notifications to the Function Inhibition Manager.
            get;
            set;
        }

        /// <summary>
        /// This parameter defines the format returned by Dem_GetTranslationType.
        /// </summary>
        [Description("This parameter defines the format returned by Dem_GetTranslationType.")]
        EnumDemTypeOfDTCSupported DemTypeOfDTCSupported
        {
            // The enum value fixes the DTC format that Dem_GetTranslationType reports.
            get;
            set;
        }

        /// <summary>
        /// Activate/Deactivate the version information API.
        ///
        /// true: version information activated
        /// false: version information deactivated
        /// </summary>
        [Description(@"Activate/Deactivate the version information API.

                                true: version information activated
                                false: version information deactivated")]
        bool DemVersionInfoApi
        {
            // Module-wide switch for the version information API.
            get;
            set;
        }

        /// <summary>
        /// Name of the basic software component to reference callback functions using the RTE.
        /// If this value is not set, it shall be assumed, that the Dem shall not use an RTE interface.
        /// </summary>
        [Description(@"Name of the basic software component to reference callback functions using the RTE.
If this value is not set, it shall be assumed, that the Dem shall not use an RTE interface.")]
        string DemRteBswCompName
        {
            // Leaving this unset means the DEM uses no RTE interface for its callbacks.
            get;
            set;
        }

        /// <summary>
        /// This container contains the configuration (parameters) for Enable Conditions.
        /// </summary>
        [Description("This container contains the configuration (parameters) for Enable Conditions.")]
        IContainers<IDemEnableCondition> DemEnableCondition
        {
            // Get-only. Events refer to these entries through
            // IDemEventClass.DemEnableConditionRef.
            get;
        }

        /// <summary>
        /// This class contains the combinations of extended data records (ExtendedDataClassRec).
        /// </summary>
        [Description("This class contains the combinations of extended data records (ExtendedDataClassRec).")]
        IContainers<IDemExtendedDataClass> DemExtendedDataClass
        {
            // Get-only. Each class lists extended data records by name.
            get;
        }

        /// <summary>
        /// This container contains the configuration (parameters) for ExtendedDataClassRecords
        /// </summary>
        [Description("This container contains the configuration (parameters) for ExtendedDataClassRecords")]
        IContainers<IDemExtendedDataRecordClass> DemExtendedDataRecordClass
        {
            // Get-only. These are the records that IDemExtendedDataClass entries refer to by name.
            get;
        }

        /// <summary>
        /// This container contains the configuration (parameters) for FreezeFrameClass.
        /// </summary>
        [Description("This container contains the configuration (parameters) for FreezeFrameClass.")]
        IContainers<IDemFreezeFrameClass> DemFreezeFrameClass
        {
            get;
        }

        /// <summary>
        /// This container contains the configuaration (parameters) for Indicators.
        /// 
        /// Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the INDICATOR_NAME.
        /// </summary>
        [Description(@"This container contains the configuaration (parameters) for Indicators.

                                Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the INDICATOR_NAME.")]
        IContainers<IDemIndicator> DemIndicator
        {
            // Each indicator's container short name acts as its symbolic name.
            // IDemIndicatorAttribute.DemLinkedIndicator refers to that name.
            get;
        }

        /// <summary>
        /// This container contains the configuaration (parameters) for Dem_OperationCycleList.
        /// 
        /// Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the VALUE_NAME.
        /// </summary>
        [Description(@"This container contains the configuaration (parameters) for Dem_OperationCycleList.

                                Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the VALUE_NAME.")]
        IContainers<IDemNvramBlockId> DemNvramBlockId
        {
            // Get-only collection of NVRAM block references.
            get;
        }

        /// <summary>
        /// Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the OperationCycleName.
        /// </summary>
        [Description("Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the OperationCycleName.")]
        IContainers<IDemOperationCycleTgt> DemOperationCycleTgt
        {
            // Container short names serve as the OperationCycleName.
            // IDemEventClass.DemOperationCycleRef points at them by name.
            get;
        }

        /// <summary>
        /// This container defines how the DEM can obtain the value of a PID or a DID from either a SWC or another BSWM.
        /// Whether a port or a direct function-call is used is defined by DemPidOrDidUsePort. Whether the value is a PID or a DID is indicated through the presence of either a DemDidIdentifier OR a DemPidIdentifier.
        /// The name of the container is the name of the R-Port used to obtain the PID or DID data (when DemPidOrDidUsePort is true).
        /// </summary>
        [Description(@"This container defines how the DEM can obtain the value of a PID or a DID from either a SWC or another BSWM.
                                Whether a port or a direct function-call is used is defined by DemPidOrDidUsePort. Whether the value is a PID or a DID is indicated through the presence of either a DemDidIdentifier OR a DemPidIdentifier.
                                The name of the container is the name of the R-Port used to obtain the PID or DID data (when DemPidOrDidUsePort is true).")]
        IContainers<IDemPidOrDid> DemPidOrDid
        {
            // Each container name doubles as the R-Port name whenever DemPidOrDidUsePort is true
            // for that entry.
            get;
        }
    }
}
