namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the parameter class IDsSimFrameCustomFunction.
    /// </summary>
	public interface IDsSimFrameCustomFunction : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameFunctionName.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameFunctionName.
			/// </value>
			[System.ComponentModel.Description(@"Name of the target board as read from the configuration file.")]
			String DsSimFrameFunctionName	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFrameLifecyclephase.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFrameLifecyclephase.
			/// </value>
			[System.ComponentModel.Description(@"Baud rate of the serial port which is connected to the target board.")]
			EnumDsSimFrameLifecyclephase DsSimFrameLifecyclephase	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	 #endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
