using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;


namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition
{
	/// <summary>
	/// Baud rate of the serial port which is connected to the target board.
	/// </summary>
	[Description("Baud rate of the serial port which is connected to the target board.")]
	public enum EnumDsSimFramePilSerialBaudRate  {
		/// <summary>
		/// Each member's value is its position in the list, not the baud rate itself. Casting
		/// b115200 to int gives 4, not 115200, so any real rate needs an explicit mapping.
		/// </summary>
		b9600 = 0,
		b19200 = 1,
		b38400 = 2,
		b57600 = 3,
		b115200 = 4,
	}

	/// <summary>
	/// Category of the VPU port
	/// </summary>
	[Description("Category of the VPU port")]
	public enum EnumDsSimFramePortCategory  {
		/// <summary>
		/// The values are fixed explicitly, so reordering members keeps each value, while changing
		/// a number changes what any stored or compared integer means.
		/// </summary>
		IO = 0,
		Raw = 1,
		Testing = 2,
	}

	/// <summary>
	/// Direction of the VPU port
	/// </summary>
	[Description("Direction of the VPU port")]
	public enum EnumDsSimFramePortDirection  {
		In = 0,
		InOut = 1,
		Out = 2,
	}

	/// <summary>
	/// Baud rate of the serial port which is connected to the target board.
	/// </summary>
	[Description("Baud rate of the serial port which is connected to the target board.")]
	public enum EnumDsSimFrameLifecyclephase  {
		PreInitialize = 0,
		Initialize = 1,
		AfterStartup = 2,
		BeforeShutdown = 3,
		AfterShutdown = 4,
	}

	/// <summary>
	/// Sets the type of the port depending on its data type
	/// </summary>
	[Description("Sets the type of the port depending on its data type")]
	public enum EnumDsSimFramePortTypeSettings  {
		/// <summary>
		/// These two choices pair with the DsSimFramePortTypeScalar and DsSimFramePortTypeVector
		/// containers in IDsSimFramePortTypeSettings.
		/// </summary>
		DsSimFramePortTypeScalar = 0,
		DsSimFramePortTypeVector = 1,
	}

	#region IDsSimFrame

	/// <summary>
	/// Only the root module interface in this file carries a definition path; the containers below
	/// are reached through its properties.
	/// </summary>
	[DefinitionRef("/torneTec_VEOS/DsSimFrame")]
	public interface IDsSimFrame : IModule
	{
		/// <summary>
		/// General settings of torneTec OfflineSimulation Simulation Frame
		/// </summary>
		[Description("General settings of torneTec OfflineSimulation Simulation Frame")]
		IDsSimFrameGeneral DsSimFrameGeneral { get; }

		/// <summary>
		/// Configuration of Simulation Frame ports (so called VPU ports)
		/// </summary>
		[Description("Configuration of Simulation Frame ports (so called VPU ports)")]
		IContainers<IDsSimFramePortDeclaration> DsSimFramePortDeclaration { get; }



	}

	#endregion

	#region IDsSimFrameBasicSoftwareConfiguration

	/// <summary>
	/// Each flag is a non-nullable bool, so an unset flag reads as false.
	/// </summary>
	public interface IDsSimFrameBasicSoftwareConfiguration : IModuleContainer
	{
		/// <summary>
		/// Set this parameter to true, if the module requires a backplane accessor.
		/// </summary>
		[Description("Set this parameter to true, if the module requires a backplane accessor.")]
		bool DsSimFrameCanIfAvailable { get; set; }

		/// <summary>
		/// Set this parameter to true, if the module requires a backplane accessor.
		/// </summary>
		[Description("Set this parameter to true, if the module requires a backplane accessor.")]
		bool DsSimFrameIdBusIfAvailable { get; set; }

		/// <summary>
		/// Set this parameter to true, if the module requires a backplane accessor.
		/// </summary>
		[Description("Set this parameter to true, if the module requires a backplane accessor.")]
		bool DsSimFrameDapAvailable { get; set; }

		/// <summary>
		/// Set this parameter to true, if the module requires a backplane accessor.
		/// </summary>
		[Description("Set this parameter to true, if the module requires a backplane accessor.")]
		bool DsSimFrameOsAvailable { get; set; }

		/// <summary>
		/// Set this parameter to true, if the module requires a backplane accessor.
		/// </summary>
		[Description("Set this parameter to true, if the module requires a backplane accessor.")]
		bool DsSimFrameSFMCAvailable { get; set; }

		/// <summary>
		/// Set this parameter to true, if the module requires a backplane accessor.
		/// </summary>
		[Description("Set this parameter to true, if the module requires a backplane accessor.")]
		bool DsSimFrameSabAvailable { get; set; }

		/// <summary>
		/// Set this parameter to true, if the module requires a backplane accessor.
		/// </summary>
		[Description("Set this parameter to true, if the module requires a backplane accessor.")]
		bool DsSimFrameXcpAvailable { get; set; }



	}

	#endregion

	#region IDsSimFrameCustomFunction

	/// <summary>
	/// The lifecycle phase is a non-nullable enum, so a function with no phase chosen reads as
	/// PreInitialize (0).
	/// </summary>
	public interface IDsSimFrameCustomFunction : IModuleContainer
	{
		/// <summary>
		/// Name of the target board as read from the configuration file.
		/// </summary>
		[Description("Name of the target board as read from the configuration file.")]
		string DsSimFrameFunctionName { get; set; }

		/// <summary>
		/// Baud rate of the serial port which is connected to the target board.
		/// </summary>
		[Description("Baud rate of the serial port which is connected to the target board.")]
		EnumDsSimFrameLifecyclephase DsSimFrameLifecyclephase { get; set; }



	}

	#endregion

	#region IDsSimFrameCustomFunctions

	/// <summary>
	/// Holds zero or more custom function entries, and IDsSimFrameGeneral may itself hold several
	/// of these groups.
	/// </summary>
	public interface IDsSimFrameCustomFunctions : IModuleContainer
	{
		/// <summary>
		/// Sets the type of the port depending on its data type
		/// </summary>
		[Description("Sets the type of the port depending on its data type")]
		IContainers<IDsSimFrameCustomFunction> DsSimFrameCustomFunction { get; }



	}

	#endregion

	#region IDsSimFrameGeneral

	/// <summary>
	/// MessageBufferSize is a plain long and always has a value. PduBufferSize is long?, so null
	/// means it was not configured. The basic software settings are a single get-only container,
	/// while PIL simulations and custom function groups are collections that may be empty.
	/// </summary>
	public interface IDsSimFrameGeneral : IModuleContainer
	{
		/// <summary>
		/// Configuration of torneTec OfflineSimulation Simulation Frame
		/// </summary>
		[Description("Configuration of torneTec OfflineSimulation Simulation Frame")]
		bool DsSimFrameDebugServiceEnabled { get; set; }

		/// <summary>
		/// Configuration of torneTec OfflineSimulation Simulation Frame
		/// </summary>
		[Description("Configuration of torneTec OfflineSimulation Simulation Frame")]
		long DsSimFrameMessageBufferSize { get; set; }

		/// <summary>
		/// Configuration of torneTec OfflineSimulation Simulation Frame
		/// </summary>
		[Description("Configuration of torneTec OfflineSimulation Simulation Frame")]
		long? DsSimFramePduBufferSize { get; set; }

		/// <summary>
		/// Configuration of torneTec OfflineSimulation Simulation Frame
		/// </summary>
		[Description("Configuration of torneTec OfflineSimulation Simulation Frame")]
		bool DsSimFrameMessageServiceEnabled { get; set; }

		/// <summary>
		/// Settings for the basic software modules contained in this simulation unit which might be referenced by the simulation backplane.
		/// </summary>
		[Description("Settings for the basic software modules contained in this simulation unit which might be referenced by the simulation backplane.")]
		IDsSimFrameBasicSoftwareConfiguration DsSimFrameBasicSoftwareConfiguration { get; }

		/// <summary>
		/// Configuration for Processor in the Loop Simulation
		/// </summary>
		[Description("Configuration for Processor in the Loop Simulation")]
		IContainers<IDsSimFramePilSimulation> DsSimFramePilSimulation { get; }

		/// <summary>
		/// Configuration for Processor in the Loop Simulation
		/// </summary>
		[Description("Configuration for Processor in the Loop Simulation")]
		IContainers<IDsSimFrameCustomFunctions> DsSimFrameCustomFunctions { get; }



	}

	#endregion

	#region IDsSimFramePilSimulation

	/// <summary>
	/// The serial port is identified by a numeric id, not a port name string. The baud rate is the
	/// ordinal enum, so b9600 is stored as 0.
	/// </summary>
	public interface IDsSimFramePilSimulation : IModuleContainer
	{
		/// <summary>
		/// Name of the target board as read from the configuration file.
		/// </summary>
		[Description("Name of the target board as read from the configuration file.")]
		string DsSimFramePilTargetBoard { get; set; }

		/// <summary>
		/// Name of the serial port which is connected to the target board.
		/// </summary>
		[Description("Name of the serial port which is connected to the target board.")]
		long DsSimFramePilSerialPortId { get; set; }

		/// <summary>
		/// Baud rate of the serial port which is connected to the target board.
		/// </summary>
		[Description("Baud rate of the serial port which is connected to the target board.")]
		EnumDsSimFramePilSerialBaudRate DsSimFramePilSerialBaudRate { get; set; }



	}

	#endregion

	#region IDsSimFramePortDeclaration

	/// <summary>
	/// Type settings are get-only, so a port always has a settings container, and its choice
	/// selects scalar or vector. The port index is a long here, while generated ports expose a uint
	/// access index.
	/// </summary>
	public interface IDsSimFramePortDeclaration : IModuleContainer
	{
		/// <summary>
		/// Direction of the VPU port
		/// </summary>
		[Description("Direction of the VPU port")]
		EnumDsSimFramePortDirection DsSimFramePortDirection { get; set; }

		/// <summary>
		/// Category of the VPU port
		/// </summary>
		[Description("Category of the VPU port")]
		EnumDsSimFramePortCategory DsSimFramePortCategory { get; set; }

		/// <summary>
		/// Internal access index of the VPU port.
		/// </summary>
		[Description("Internal access index of the VPU port.")]
		long DsSimFramePortIndex { get; set; }

		/// <summary>
		/// Description of the VPU port.
		/// </summary>
		[Description("Description of the VPU port.")]
		string DsSimFramePortDescription { get; set; }

		/// <summary>
		/// Unit of the transported element.
		/// </summary>
		[Description("Unit of the transported element.")]
		string DsSimFramePortUnit { get; set; }

		/// <summary>
		/// Description of the VPU port origin.
		/// </summary>
		[Description("Description of the VPU port origin.")]
		string DsSimFramePortOrigin { get; set; }

		/// <summary>
		/// Declares a reference to the originating Data Access Point (Dap).
		/// </summary>
		[Description("Declares a reference to the originating Data Access Point (Dap).")]
		string DsSimFramePortOriginRef { get; set; }

		/// <summary>
		/// Sets the type of the port depending on its data type
		/// </summary>
		[Description("Sets the type of the port depending on its data type")]
		IDsSimFramePortTypeSettings DsSimFramePortTypeSettings { get; }



	}

	#endregion

	#region IDsSimFramePortTypeScalar

	/// <summary>
	/// The initial value is a non-nullable double, so an unset value reads as 0.0.
	/// </summary>
	public interface IDsSimFramePortTypeScalar : IModuleContainer
	{
		/// <summary>
		/// The initial value for the port
		/// </summary>
		[Description("The initial value for the port")]
		double DsSimFramePortTypeScalarInitialValue { get; set; }



	}

	#endregion

	#region IDsSimFramePortTypeSettings

	public interface IDsSimFramePortTypeSettings : IModuleContainer
	{
		/// <summary>
		/// Without a selection, the non-nullable choice reads as DsSimFramePortTypeScalar (0). Only
		/// the nullable form can show that nothing was chosen.
		/// </summary>
		EnumDsSimFramePortTypeSettings ChoiceDsSimFramePortTypeSettings { get; set; }
		EnumDsSimFramePortTypeSettings? NullableChoiceDsSimFramePortTypeSettings { get; set; }

		/// <summary>
		/// Configures a scalar port setting
		/// </summary>
		[Description("Configures a scalar port setting")]
		IContainers<IDsSimFramePortTypeScalar> DsSimFramePortTypeScalar { get; }

		/// <summary>
		/// Configures a vector port setting: The array size can be derived from the number of initial values
		/// </summary>
		[Description("Configures a vector port setting: The array size can be derived from the number of initial values")]
		IContainers<IDsSimFramePortTypeVector> DsSimFramePortTypeVector { get; }



	}

	#endregion

	#region IDsSimFramePortTypeVector

	/// <summary>
	/// ArraySize may be null, and the size then follows from the number of initial values. With
	/// three initial values, a set size must be at least 3, so 2 is invalid and 5 is allowed.
	/// </summary>
	public interface IDsSimFramePortTypeVector : IModuleContainer
	{
		/// <summary>
		/// The number of elements in the vector. Must be at least as big as the array of initial values.
		///This value is optional.
		/// </summary>
		[Description("The number of elements in the vector. Must be at least as big as the array of initial values.\r\nThis value is optional.")]
		long? DsSimFramePortTypeVectorArraySize { get; set; }

		/// <summary>
		/// The initial value for the port
		/// </summary>
		[Description("The initial value for the port")]
		IParameters<double> DsSimFramePortTypeVectorInitialValue { get; }



	}

	#endregion




}
