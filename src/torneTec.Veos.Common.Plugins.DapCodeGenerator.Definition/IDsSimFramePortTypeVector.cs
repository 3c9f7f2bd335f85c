namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the parameter class IDsSimFramePortTypeVector.
    /// </summary>
	public interface IDsSimFramePortTypeVector : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePortTypeVectorArraySize.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePortTypeVectorArraySize.
			/// </value>
			[System.ComponentModel.Description("The number of elements in the vector. Must be at least as big as the array of initial values.\r\nThis value is optional.")]
			System.Nullable<Int64> DsSimFramePortTypeVectorArraySize	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFramePortTypeVectorInitialValue. This container holds 0 to N IDsSimFramePortTypeVectorInitialValues.
		/// </summary>
		/// <value>
		/// The instance of DsSimFramePortTypeVectorInitialValue.
		/// The value of DsSimFramePortTypeVectorInitialValue.
		/// </value>
		[System.ComponentModel.Description(@"The initial value for the port")]
		IParameters<Double> DsSimFramePortTypeVectorInitialValue
		{
			// The count of these values sets the minimum vector length. With initial values 1.0,
			// 2.0, 3.0 and DsSimFramePortTypeVectorArraySize unset, the size is 3; an ArraySize of
			// 5 is allowed, but 2 is not, because it must be at least the number of initial
			// values.
			get;
		}
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
