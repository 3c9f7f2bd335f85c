using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.EcuConfig;
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
	/// <summary>
	/// Defines whether the DTC is OBD-relevant or not
	/// </summary>
	[Description("Defines whether the DTC is OBD-relevant or not")]
	public enum EnumDemDTCKind : int 
	{
		/// <summary>
		/// Members have no explicit values, so they are numbered from 0 in declaration order. This
		/// one is 0 and DEM_DTC_KIND_EMISSION_REL_DTCS is 1. Because 0 is also the default value of
		/// the enum type, an unassigned field of this type reads as DEM_DTC_KIND_ALL_DTCS.
		/// </summary>
		DEM_DTC_KIND_ALL_DTCS,
		DEM_DTC_KIND_EMISSION_REL_DTCS,
	}

	/// <summary>
	/// DTC severity
	///                                         This parameter depends on automotive manufacturer and is optional.
	/// </summary>
	[Description("DTC severity\r\n                                        This parameter depends on automotive manufacturer and is optional.")]
	public enum EnumDemDTCSeverity : int 
	{
		/// <summary>
		/// Numbered implicitly in the order shown: CHECK_AT_NEXT_HALT 0, IMMEDIATELY 1,
		/// MAINTENANCE_ONLY 2, NO_SEVERITY 3. The list is alphabetical, so inserting a new name in
		/// its alphabetical place shifts the number of every later member. Anything that stores or
		/// compares the numeric value would then see a different member.
		/// </summary>
		DEM_DTC_SEV_CHECK_AT_NEXT_HALT,
		DEM_DTC_SEV_IMMEDIATELY,
		DEM_DTC_SEV_MAINTENANCE_ONLY,
		/// <summary>
		/// This member is distinct from a null IDemDTCClass.DemDTCSeverity. That property is
		/// nullable, so "not configured" and "explicitly no severity" are separate states.
		/// </summary>
		DEM_DTC_SEV_NO_SEVERITY,
	}

	/// <summary>
	/// <b>The event destination assigns events to none, one or multiple origins. </b><br />
	///
	///                                                 If no event destination is assigned to a specific event, the event is handled internally and is not visible externally to the DCM.
	///                                                 If more than one event destination is assigned to a specific event, the event can be present in the corresponding origins.
	///
	///                                                 ImplementationType:
	/// </summary>
	[Description("The event destination assigns events to none, one or multiple origins. \r\n                                                If no event destination is assigned to a specific event, the event is handled internally and is not visible externally to the DCM.\r\n                                                If more than one event destination is assigned to a specific event, the event can be present in the corresponding origins.\r\n\r\n                                                ImplementationType:")]
	public enum EnumDemEventDestination : int 
	{
		/// <summary>
		/// Implicit values are 0 to 3 in this order. The enum is not marked [Flags], so one value
		/// names exactly one origin and values cannot be combined. For example, PERMANENT (1) |
		/// PRIMARY (2) gives 3, which is SECONDARY, and MIRROR (0) adds nothing to any combination.
		/// Assigning several destinations to one event, as the summary allows, therefore needs a
		/// collection of values rather than a bit pattern.
		/// </summary>
		DEM_DTC_ORIGIN_MIRROR_MEMORY,
		DEM_DTC_ORIGIN_PERMANENT_MEMORY,
		DEM_DTC_ORIGIN_PRIMARY_MEMORY,
		DEM_DTC_ORIGIN_SECONDARY_MEMORY,
	}

	/// <summary>
	/// This container contains the configuaration (parameters) for DemEventType. This parameter is used to distinguish between SW-C and BSW events. SW-C events are for Dem_SetEventStatus API and BSW events are for Dem_ReportErrorStatus API.
	/// </summary>
	[Description("This container contains the configuaration (parameters) for DemEventType. This parameter is used to distinguish between SW-C and BSW events. SW-C events are for Dem_SetEventStatus API and BSW events are for Dem_ReportErrorStatus API.")]
	public enum EnumDemEventKind : int 
	{
		/// <summary>
		/// BSW is 0 and SWC is 1. Per the summary, the kind decides the reporting API:
		/// Dem_ReportErrorStatus for BSW and Dem_SetEventStatus for SW-C.
		/// </summary>
		DEM_EVENT_KIND_BSW,
		DEM_EVENT_KIND_SWC,
	}

	/// <summary>
	/// Defines whether the freeze-frame is OBD relevant or not
	/// </summary>
	[Description("Defines whether the freeze-frame is OBD relevant or not")]
	public enum EnumDemFreezeFrameKind : int 
	{
		/// <summary>
		/// NON_OBD is 0 and is therefore the default value of the type. OBD is 1.
		/// </summary>
		DEM_FREEZE_FRAME_NON_OBD,
		DEM_FREEZE_FRAME_OBD,
	}

	/// <summary>
	/// Behaviour of the linked indicator
	/// </summary>
	[Description("Behaviour of the linked indicator")]
	public enum EnumDemIndicatorBehaviour : int 
	{
		/// <summary>
		/// Values follow declaration order: BLINKING 0, BLINK_CONT 1, CONTINUOUS 2.
		/// </summary>
		DEM_INDICATOR_BLINKING,
		DEM_INDICATOR_BLINK_CONT,
		DEM_INDICATOR_CONTINUOUS,
	}

	/// <summary>
	/// List of cycles for the DEM to be supported by API Dem_SetOperationCycleState in SW-C. Therein, only the symbolic names shall be used. The declaration is given via Dem.h. Further cycles can be specified as part of the DEM delivery.
	/// </summary>
	[Description("List of cycles for the DEM to be supported by API Dem_SetOperationCycleState in SW-C. Therein, only the symbolic names shall be used. The declaration is given via Dem.h. Further cycles can be specified as part of the DEM delivery.")]
	public enum EnumDemOperationCycle : int 
	{
		/// <summary>
		/// Values are IGNITION 0, OBD_DCY 1, POWER 2, WARMUP 3. The summary requires only the
		/// symbolic names to be used, so code should depend on these names and not on the numbers.
		/// </summary>
		DEM_IGNITION,
		DEM_OBD_DCY,
		DEM_POWER,
		DEM_WARMUP,
	}

	/// <summary>
	/// Defines the selected debounce algorithm
	/// </summary>
	[Description("Defines the selected debounce algorithm")]
	public enum EnumDemPreDebounceName : int 
	{
		/// <summary>
		/// Each of the four PreDebounceName enums holds a single member with value 0, so within
		/// each type the only value and the default value coincide. Being separate types, a value
		/// of one cannot be assigned to another without a cast.
		/// </summary>
		DEM_PRE_DEBOUNCE_COUNTER_BASED,
	}

	/// <summary>
	/// Defines the selected debounce algorithm
	/// </summary>
	[Description("Defines the selected debounce algorithm")]
	public enum EnumDemPreDebounceName1 : int 
	{
		/// <summary>
		/// Value 0 is the only and the default value of this type; see EnumDemPreDebounceName.
		/// </summary>
		DEM_PRE_DEBOUNCE_FREQUENCY_BASED,
	}

	/// <summary>
	/// Defines the selected debounce algorithm
	/// </summary>
	[Description("Defines the selected debounce algorithm")]
	public enum EnumDemPreDebounceName2 : int 
	{
		DEM_NO_PRE_DEBOUNCE,
	}

	/// <summary>
	/// Defines the selected debounce algorithm
	/// </summary>
	[Description("Defines the selected debounce algorithm")]
	public enum EnumDemPreDebounceName3 : int 
	{
		DEM_PRE_DEBOUNCE_TIME_BASED,
	}

	/// <summary>
	/// <b>Used algorithm class (</b><br />
	///
	///                                                 Dem_PredebounceMonitorInternal, Dem_PredebounceFrequencyBased, Dem_PredebounceCounterBased, 
	///                                                 Dem_PredebounceTimeBased) depends on parameter EventClass.PredebounceAlgorithm
	///
	///                                                 It is possible to assign more then one algorithm to one event. This is useful if  the behaviour of debouncing depends on other things, like status of DTC. Example: If the event doesn't occurs before, Debounce Algorithm A with paramater set A is used. If the event occurs again, then Debounce Algorithm B with paratmeter set B is used.
	/// </summary>
	[Description("Used algorithm class (\r\n                                                Dem_PredebounceMonitorInternal, Dem_PredebounceFrequencyBased, Dem_PredebounceCounterBased, \r\n                                                Dem_PredebounceTimeBased) depends on parameter EventClass.PredebounceAlgorithm\r\n\r\n                                                It is possible to assign more then one algorithm to one event. This is useful if  the behaviour of debouncing depends on other things, like status of DTC. Example: If the event doesn't occurs before, Debounce Algorithm A with paramater set A is used. If the event occurs again, then Debounce Algorithm B with paratmeter set B is used.")]
	public enum EnumDemPredebounceAlgorithmClass : int 
	{
		/// <summary>
		/// Values are Counter 0, Frequency 1, MonitorInternal 2, TimeBase 3. These mixed-case names
		/// do not match the DEM_PRE_DEBOUNCE_* symbols of the single-member enums above, so a
		/// lookup by name string between the two families would find no match.
		/// </summary>
		DemPreDebounceCounterBased,
		DemPreDebounceFrequencyBased,
		DemPreDebounceMonitorInternal,
		DemPreDebounceTimeBase,
	}

	/// <summary>
	/// This parameter defines the format returned by Dem_GetTranslationType.
	/// </summary>
	[Description("This parameter defines the format returned by Dem_GetTranslationType.")]
	public enum EnumDemTypeOfDTCSupported : int 
	{
		/// <summary>
		/// Values are ISO11992_4 0, ISO14229_1 1, ISO15031_6 2, SAEJ1939_73 3, in declaration
		/// order.
		/// </summary>
		DEM_ISO11992_4,
		DEM_ISO14229_1,
		DEM_ISO15031_6,
		DEM_SAEJ1939_73,
	}


	/// <summary>
	/// The definition reference binds this interface to the module definition at this path. The
	/// refined reference names the AUTOSAR definition it refines. Both are plain strings, so a
	/// mistyped or moved path is not caught at compile time.
	/// </summary>
	[DefinitionRefAttribute("/torneTec_Sim/Dem")]
	[RefinedDefinitionRefAttribute("/AUTOSAR/Dem")]
	public interface IDem : IModule
	{
		/// <summary>
		/// This container contains the configuration parameters and sub containers of the DEM module supporting multiple configuration sets. This container is a MultipleConfigurationContainer, i.e. this container and its sub-containers exist once per configuration set.
		/// </summary>
		[Description("This container contains the configuration parameters and sub containers of the DEM module supporting multiple configuration sets. This container is a MultipleConfigurationContainer, i.e. this container and its sub-containers exist once per configuration set.")]		
		IDemConfigSet DemConfigSet { get; }

		/// <summary>
		/// This container contains the configuration (parameters) of the BSW DEM
		/// </summary>
		[Description("This container contains the configuration (parameters) of the BSW DEM")]		
		IDemGeneral DemGeneral { get; }

	}

	/// <summary>
	/// The presence of this container indicates that the DEM has access to an optional Callback function. Execution order of all callbacks is prioritized E_OK before E_NOT_OK. The callback DemCallbackClearEventAllowedFnc can be referenced by more than one OBD event.
	/// </summary>
	public interface IDemCallbackClearEventAllowed : IModuleContainer
	{
		/// <summary>
		/// Function name of prototype ClearEventAllowed.
		/// </summary>
		[Description("Function name of prototype ClearEventAllowed.")]		
		string DemCallbackClearEventAllowedFnc { get; set; }

	}

	/// <summary>
	/// The presence of this container indicates that the DEM has access to an DTCStatusChanged callback, which the DEM will call to notify other components about the change in the status of a DTC.
	///                                         In case there is a DemCallbackDTCStatusChangedFnc, this parameter contains the name of the function that the DEM will call.
	///                                         In case there is no DemCallbackDTCStatusChangedFnc, the DEM will have an R-Port requiring the interface CallbackDTCStatusChanged whose name is the name of this container.
	/// </summary>
	public interface IDemCallbackDTCStatusChanged : IModuleContainer
	{
		/// <summary>
		/// Function name of prototype DTCStatusChanged
		/// </summary>
		[Description("Function name of prototype DTCStatusChanged")]		
		string DemCallbackDTCStatusChangedFnc { get; set; }

	}

	/// <summary>
	/// The presence of this container indicates that the DEM has access to an EventStatusChanged callback, which the DEM will call to notify other components about the change in Event status of an event.
	///                                         In case the container has the parameter DemCallbackEventStatusChangedFnc, the value is the name of the function that the DEM will call to report the status of the event.
	///                                         If not, the container name is taken as the name of an R-Port of the DEM referring to a CallbackEventStatusChanged interface.
	/// </summary>
	public interface IDemCallbackEventStatusChanged : IModuleContainer
	{
		/// <summary>
		/// Function name of prototype EventStatusChanged
		/// </summary>
		[Description("Function name of prototype EventStatusChanged")]		
		string DemCallbackEventStatusChangedFnc { get; set; }

	}

	/// <summary>
	/// The presence of this container indicates that the DEM has access to an GetExtendedDataRecord callback, which the Dem calls to retrieve OBD relevant extended data record values.
	///                                         In case the container has a DemCallbackGetExtDataRecordFnc, this parameter defines the name of the function that the DEM will use.
	///                                         If there is no such parameter, the name of the container is the name of an R-Port through which the DEM requires the interface CallbackGetExtDataRecord.
	/// </summary>
	public interface IDemCallbackGetExtDataRecord : IModuleContainer
	{
		/// <summary>
		/// Function name of prototype GetExtendedDataRecord
		/// </summary>
		[Description("Function name of prototype GetExtendedDataRecord")]		
		string DemCallbackGetExtDataRecordFnc { get; set; }

	}

	/// <summary>
	/// The presence of this container indicates that the DEM has access to an GetFaultDetectionCounter callback, which the DEM will use to retrieve a FDC.
	///                                         In case the container has a DemCallbackGetFDCntFnc, this parameter contains the name of the function that the DEM will use to retrieve the Fault Detection Counter.
	///                                         If there is no such parameter, the name of the container is the name of an R-Port through which the DEM requires the interface CallbackGetFaultDetectionCounter.
	///                                         Within some AUTOSAR versions, the value of FDC is related to the event status (not DTC status) and thus callbacks' implementations use Dem_EventIdType. Other versions use Dem_DTCType.
	///                                         Consequently, the DEM_xxx_CONFIGURATION defines which type to use.
	/// </summary>
	public interface IDemCallbackGetFDCnt : IModuleContainer
	{
		/// <summary>
		/// The name of a function of prototype GetFaultDetectionCounter
		/// </summary>
		[Description("The name of a function of prototype GetFaultDetectionCounter")]		
		string DemCallbackGetFDCntFnc { get; set; }

	}

	/// <summary>
	/// The presence of this container indicates that the DEM has access to an InitMonitorForEvent callback, which the Dem can use to initialize a monitor when the EventStatus has changed to a specific state and the related DTC is not stored.
	///                                         In case the container has a DemCallbackInitMForEFnc, this parameter defines the name of the function that the DEM will use.
	///                                         If there is no such parameter, the name of the container is the name of an R-Port through which the DEM requires the interface CallbackInitMonitorForEvent.
	/// </summary>
	public interface IDemCallbackInitMForE : IModuleContainer
	{
		/// <summary>
		/// <b>Name of a function with prototype InitMonitorForEvent</b>
		/// </summary>
		[Description("<b>Name of a function with prototype InitMonitorForEvent</b>")]		
		string DemCallbackInitMForEFnc { get; set; }

	}

	/// <summary>
	/// The presence of this container means that the DEM will call an InitMonitorForFunction callback provided by either a SW-C or another BSWM.
	///                                         In case the container has a DemCallbackInitMForFFnc, this parameter defines the name of the function that the DEM will use.
	///                                         If there is no such parameter, the name of the container is the name of an R-Port through which the DEM requires the interface CallbackInitMonitorForFunction.
	/// </summary>
	public interface IDemCallbackInitMForF : IModuleContainer
	{
		/// <summary>
		/// Name of a function of prototype InitMonitorForFunction
		/// </summary>
		[Description("Name of a function of prototype InitMonitorForFunction")]		
		string DemCallbackInitMForFFnc { get; set; }

	}

	/// <summary>
	/// This container contains the configuration parameters and sub containers of the DEM module supporting multiple configuration sets. This container is a MultipleConfigurationContainer, i.e. this container and its sub-containers exist once per configuration set.
	/// </summary>
	public interface IDemConfigSet : IModuleContainer
	{
		/// <summary>
		/// This container contains the configuration (parameters) for DTCClass.
		/// </summary>
		[Description("This container contains the configuration (parameters) for DTCClass.")]		
		IContainers<IDemDTCClass> DemDTCClass { get; }

		/// <summary>
		/// This container contains the configuaration (parameters) for events.
		///
		///                                 Note that this container definition does not explicitly
		///                                 define a symbolic name parameter. Instead, the short name of the container will be
		///                                 used in the Ecu Configuration Description to specify the symbolic name of the
		///                                 DEM_EVENT_NAME.
		/// </summary>
		[Description("This container contains the configuaration (parameters) for events.\r\n\r\n                                Note that this container definition does not explicitly\r\n                                define a symbolic name parameter. Instead, the short name of the container will be\r\n                                used in the Ecu Configuration Description to specify the symbolic name of the\r\n                                DEM_EVENT_NAME.")]		
		IContainers<IDemEventParameter> DemEventParameter { get; }

		/// <summary>
		/// This container contains the configuaration (parameters) for DTC Groups.
		/// </summary>
		[Description("This container contains the configuaration (parameters) for DTC Groups.")]		
		IContainers<IDemGroupOfDTC> DemGroupOfDTC { get; }

		/// <summary>
		/// This container contains the configuaration (parameters) for OEMIdClass.
		///
		///                                 Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the VALUE_NAME.
		/// </summary>
		[Description("This container contains the configuaration (parameters) for OEMIdClass.\r\n\r\n                                Note hat this container definition does not explicitly define a symbolic name parameter. Instead, the short name of the container will be used in the Ecu Configuration Description to specify the symbolic name of the VALUE_NAME.")]		
		IContainers<IDemOemIdClass> DemOemIdClass { get; }

	}

	/// <summary>
	/// Describes one DTC. DemDTCFunctionalUnit is described as a 1-byte value but is typed long, so
	/// the type does not confine it to 0..255; any range check has to happen where the value is
	/// used. DemDTCSeverity is nullable because the parameter is optional, with null meaning not
	/// set. The callback collections have getters only, so they can be read through the property
	/// but not replaced.
	/// </summary>
	public interface IDemDTCClass : IModuleContainer
	{
		/// <summary>
		/// Diagnostic Trouble Code
		/// </summary>
		[Description("Diagnostic Trouble Code")]		
		long DemDTC { get; set; }

		/// <summary>
		/// DTCFuncitonalUnit is a 1-byte value which identifies the corresponding basic vehicle / system function which reports the DTC. This parameter is necessary for the report of severity informations.
		/// </summary>
		[Description("DTCFuncitonalUnit is a 1-byte value which identifies the corresponding basic vehicle / system function which reports the DTC. This parameter is necessary for the report of severity informations.")]		
		long DemDTCFunctionalUnit { get; set; }

		/// <summary>
		/// Defines whether the DTC is OBD-relevant or not
		/// </summary>
		[Description("Defines whether the DTC is OBD-relevant or not")]		
		EnumDemDTCKind DemDTCKind { get; set; }

		/// <summary>
		/// DTC severity
		///                                         This parameter depends on automotive manufacturer and is optional.
		/// </summary>
		[Description("DTC severity\r\n                                        This parameter depends on automotive manufacturer and is optional.")]		
		EnumDemDTCSeverity? DemDTCSeverity { get; set; }

		/// <summary>
		/// The presence of this container indicates that the DEM has access to an DTCStatusChanged callback, which the DEM will call to notify other components about the change in the status of a DTC.
		///                                         In case there is a DemCallbackDTCStatusChangedFnc, this parameter contains the name of the function that the DEM will call.
		///                                         In case there is no DemCallbackDTCStatusChangedFnc, the DEM will have an R-Port requiring the interface CallbackDTCStatusChanged whose name is the name of this container.
		/// </summary>
		[Description("The presence of this container indicates that the DEM has access to an DTCStatusChanged callback, which the DEM will call to notify other components about the change in the status of a DTC.\r\n                                        In case there is a DemCallbackDTCStatusChangedFnc, this parameter contains the name of the function that the DEM will call.\r\n                                        In case there is no DemCallbackDTCStatusChangedFnc, the DEM will have an R-Port requiring the interface CallbackDTCStatusChanged whose name is the name of this container.")]		
		IContainers<IDemCallbackDTCStatusChanged> DemCallbackDTCStatusChanged { get; }

		/// <summary>
		/// The presence of this container means that the DEM will call an InitMonitorForFunction callback provided by either a SW-C or another BSWM.
		///                                         In case the container has a DemCallbackInitMForFFnc, this parameter defines the name of the function that the DEM will use.
		///                                         If there is no such parameter, the name of the container is the name of an R-Port through which the DEM requires the interface CallbackInitMonitorForFunction.
		/// </summary>
		[Description("The presence of this container means that the DEM will call an InitMonitorForFunction callback provided by either a SW-C or another BSWM.\r\n                                        In case the container has a DemCallbackInitMForFFnc, this parameter defines the name of the function that the DEM will use.\r\n                                        If there is no such parameter, the name of the container is the name of an R-Port through which the DEM requires the interface CallbackInitMonitorForFunction.")]		
		IContainers<IDemCallbackInitMForF> DemCallbackInitMForF { get; }

	}

	/// <summary>
	/// Describes one enable condition. DemEnableConditionStatus is the state after power-up: true
	/// enables storage of the event and false disables it. Although the ID is described as
	/// optional, it is a non-nullable long and has no null state to express absence.
	/// </summary>
	public interface IDemEnableCondition : IModuleContainer
	{
		/// <summary>
		/// Defines a condition ID. 
		///                                         This parameter is optional and depends on manufacturer.
		/// </summary>
		[Description("Defines a condition ID. \r\n                                        This parameter is optional and depends on manufacturer.")]		
		long DemEnableConditionID { get; set; }

		/// <summary>
		/// Defines a status for enable or disable of storage of a event.
		///                                         The value is the initialization after power up.
		///                                         (TRUE=enabled FALSE=disabled)
		/// </summary>
		[Description("Defines a status for enable or disable of storage of a event.\r\n                                        The value is the initialization after power up.\r\n                                        (TRUE=enabled FALSE=disabled)")]		
		bool DemEnableConditionStatus { get; set; }

	}

}
