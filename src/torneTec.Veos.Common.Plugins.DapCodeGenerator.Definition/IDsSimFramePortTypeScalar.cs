namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the parameter class IDsSimFramePortTypeScalar.
    /// </summary>
	public interface IDsSimFramePortTypeScalar : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePortTypeScalarInitialValue.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePortTypeScalarInitialValue.
			/// </value>
			[System.ComponentModel.Description(@"The initial value for the port")]
			Double DsSimFramePortTypeScalarInitialValue	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	 #endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
