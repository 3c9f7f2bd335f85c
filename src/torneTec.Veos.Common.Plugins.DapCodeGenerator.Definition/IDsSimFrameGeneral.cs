namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the parameter class IDsSimFrameGeneral.
    /// </summary>
	public interface IDsSimFrameGeneral : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameDebugServiceEnabled.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameDebugServiceEnabled.
			/// </value>
			[System.ComponentModel.Description(@"Configuration of torneTec OfflineSimulation Simulation Frame")]
			Boolean DsSimFrameDebugServiceEnabled	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameMessageBufferSize.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameMessageBufferSize.
			/// </value>
			[System.ComponentModel.Description(@"Configuration of torneTec OfflineSimulation Simulation Frame")]
			Int64 DsSimFrameMessageBufferSize	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePduBufferSize.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePduBufferSize.
			/// </value>
			[System.ComponentModel.Description(@"Configuration of torneTec OfflineSimulation Simulation Frame")]
			System.Nullable<Int64> DsSimFramePduBufferSize	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameMessageServiceEnabled.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameMessageServiceEnabled.
			/// </value>
			[System.ComponentModel.Description(@"Configuration of torneTec OfflineSimulation Simulation Frame")]
			Boolean DsSimFrameMessageServiceEnabled	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFrameBasicSoftwareConfiguration. This container holds either 0 or 1 instances of IDsSimFrameBasicSoftwareConfiguration.
		/// </summary>
		/// <value>
		/// The instance of DsSimFrameBasicSoftwareConfiguration.
		/// </value>
		[System.ComponentModel.Description(@"Settings for the basic software modules contained in this simulation unit which might be referenced by the simulation backplane.")]
		IDsSimFrameBasicSoftwareConfiguration DsSimFrameBasicSoftwareConfiguration
		{
			// Holds 0 or 1 instances, so callers must allow for it being absent. When present, it
			// carries one Boolean availability flag per basic software module (CanIf, IdBusIf,
			// Dap, Os, SFMC, Sab, Xcp).
			get;
		}
	
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFramePilSimulation. This container holds 0 to N IDsSimFramePilSimulations.
		/// </summary>
		/// <value>
		/// The instance of DsSimFramePilSimulation.
		/// The value of DsSimFramePilSimulation.
		/// </value>
		[System.ComponentModel.Description(@"Configuration for Processor in the Loop Simulation")]
		IContainers<IDsSimFramePilSimulation> DsSimFramePilSimulation
		{
			// Zero to N entries. Each names a target board, a serial port id (Int64) and a baud
			// rate taken from EnumDsSimFramePilSerialBaudRate, so the rate is limited to that
			// enum's members rather than any integer.
			get;
		}
	
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFrameCustomFunctions. This container holds 0 to N IDsSimFrameCustomFunctionss.
		/// </summary>
		/// <value>
		/// The instance of DsSimFrameCustomFunctions.
		/// The value of DsSimFrameCustomFunctions.
		/// </value>
		[System.ComponentModel.Description(@"Configuration for Processor in the Loop Simulation")]
		IContainers<IDsSimFrameCustomFunctions> DsSimFrameCustomFunctions
		{
			// This is a two-level nesting: each IDsSimFrameCustomFunctions entry holds its own 0
			// to N IDsSimFrameCustomFunction items. Code that collects all custom functions
			// therefore has to walk both levels, and either level may be empty.
			get;
		}
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
