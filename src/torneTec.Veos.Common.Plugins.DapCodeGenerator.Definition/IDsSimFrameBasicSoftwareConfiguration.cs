namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the parameter class IDsSimFrameBasicSoftwareConfiguration.
    /// </summary>
	public interface IDsSimFrameBasicSoftwareConfiguration : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameCanIfAvailable.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameCanIfAvailable.
			/// </value>
			[System.ComponentModel.Description(@"Set this parameter to true, if the module requires a backplane accessor.")]
			Boolean DsSimFrameCanIfAvailable	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameIdBusIfAvailable.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameIdBusIfAvailable.
			/// </value>
			[System.ComponentModel.Description(@"Set this parameter to true, if the module requires a backplane accessor.")]
			Boolean DsSimFrameIdBusIfAvailable	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameDapAvailable.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameDapAvailable.
			/// </value>
			[System.ComponentModel.Description(@"Set this parameter to true, if the module requires a backplane accessor.")]
			Boolean DsSimFrameDapAvailable	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameOsAvailable.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameOsAvailable.
			/// </value>
			[System.ComponentModel.Description(@"Set this parameter to true, if the module requires a backplane accessor.")]
			Boolean DsSimFrameOsAvailable	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameSFMCAvailable.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameSFMCAvailable.
			/// </value>
			[System.ComponentModel.Description(@"Set this parameter to true, if the module requires a backplane accessor.")]
			Boolean DsSimFrameSFMCAvailable	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameSabAvailable.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameSabAvailable.
			/// </value>
			[System.ComponentModel.Description(@"Set this parameter to true, if the module requires a backplane accessor.")]
			Boolean DsSimFrameSabAvailable	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameXcpAvailable.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameXcpAvailable.
			/// </value>
			[System.ComponentModel.Description(@"Set this parameter to true, if the module requires a backplane accessor.")]
			Boolean DsSimFrameXcpAvailable	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	 #endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
