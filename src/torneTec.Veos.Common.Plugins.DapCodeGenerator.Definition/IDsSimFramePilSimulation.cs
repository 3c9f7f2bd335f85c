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
    /// The generated SCML interface for the parameter class IDsSimFramePilSimulation.
    /// </summary>
	public interface IDsSimFramePilSimulation : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePilTargetBoard.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePilTargetBoard.
			/// </value>
			[System.ComponentModel.Description(@"Name of the target board as read from the configuration file.")]
			String DsSimFramePilTargetBoard	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePilSerialPortId.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePilSerialPortId.
			/// </value>
			[System.ComponentModel.Description(@"Name of the serial port which is connected to the target board.")]
			Int64 DsSimFramePilSerialPortId	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePilSerialBaudRate.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePilSerialBaudRate.
			/// </value>
			[System.ComponentModel.Description(@"Baud rate of the serial port which is connected to the target board.")]
			EnumDsSimFramePilSerialBaudRate DsSimFramePilSerialBaudRate	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	 #endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
