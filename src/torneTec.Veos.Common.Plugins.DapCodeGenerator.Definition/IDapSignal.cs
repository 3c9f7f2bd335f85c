namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the parameter class IDapSignal.
    /// </summary>
	public interface IDapSignal : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapAccessMethod.
			/// </summary>
			/// <value>
			/// The value of the parameter DapAccessMethod.
			/// </value>
			[System.ComponentModel.Description(@"Describes the data flow direction and the signature of the access function, e.g. 'ReadByReference' or 'WriteByReference'.")]
			EnumDapAccessMethod DapAccessMethod	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapAccessFunctionName.
			/// </summary>
			/// <value>
			/// The value of the parameter DapAccessFunctionName.
			/// </value>
			[System.ComponentModel.Description(@"Name of the C-function or macro to access the data. It depends on the context if this data access represents a read or write access.")]
			String DapAccessFunctionName	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapBaseType.
			/// </summary>
			/// <value>
			/// The value of the parameter DapBaseType.
			/// </value>
			[System.ComponentModel.Description(@"Base type of the accessed value (boolean, uint8/16/32, sint8/16/32, float32/64). Fixed-point signals are converted to float64.")]
			EnumDapBaseType DapBaseType	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapArraySize.
			/// </summary>
			/// <value>
			/// The value of the parameter DapArraySize.
			/// </value>
			[System.ComponentModel.Description(@"Number of array elements, if the DataAccessPoint is an array. Otherwise (for scalar parameters) this parameter is not set. Only one-dimensional arrays are supported.")]
			System.Nullable<Int64> DapArraySize	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapUnit.
			/// </summary>
			/// <value>
			/// The value of the parameter DapUnit.
			/// </value>
			[System.ComponentModel.Description(@"Unit of the DapSignal as a string, e.g. 'm', or 's'. The unit is only used for information purposes, not for adaptations of scalings.")]
			String DapUnit	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapInitValue.
			/// </summary>
			/// <value>
			/// The value of the parameter DapInitValue.
			/// </value>
			[System.ComponentModel.Description(@"Initial value of the DapSignal. This value is returned by read accesses until the value is overwritten the first time. Note that this can be an array of values which are separated by commas, e.g. '1, 2, 3'. As always, floating point values must be given in InvariantCulture, i.e. with a decimal point, not a comma. If the initial value is not specified, it is assumed to be zero.")]
			String DapInitValue	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
