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
    /// The generated SCML interface for the definition class IDapGroup.
    /// </summary>
	public interface IDapGroup : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapEntryFunctionName.
			/// </summary>
			/// <value>
			/// The value of the parameter DapEntryFunctionName.
			/// </value>
			[System.ComponentModel.Description(@"Name of the C-function or macro which is called before the first element of the data group is read or written. Typically, this entry function is called in an OsTask before invoking the root function (runnable), which contains the data accesses.")]
			String DapEntryFunctionName	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapExitFunctionName.
			/// </summary>
			/// <value>
			/// The value of the parameter DapExitFunctionName.
			/// </value>
			[System.ComponentModel.Description(@"Name of the C-function or macro which is called after the last element of the data group is read or written. Typically, this exit function is called in an OsTask after invoking the root function (runnable), which contains the data accesses.")]
			String DapExitFunctionName	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DapOsTaskRef.
			/// </summary>
			/// <value>
			/// The value of the parameter DapOsTaskRef.
			/// </value>
			[System.ComponentModel.Description(@"Reference of the OsTask which provides the context for the entry and exit functions of this data group. The entry and exit functions may be invoked directly in the task body or in an root function (runnable) called from this task.")]
			String DapOsTaskRef	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets DapBlock. This container holds 0 to N IDapBlocks.
			/// </summary>
			/// <value>
			/// The instance of DapBlock.
			/// The value of DapBlock.
			/// </value>
			[System.ComponentModel.Description(@"All DapSignals which are mapped to the same DapBlock are treated as a logical unit. In ConfigurationDesk/SCALEXIO an DapBlock corresponds to a model port block. All elements mapped to an DapBlock must have the same DapAccessMethod, e.g. ReadByReference.")]
			IContainers<IDapBlock> DapBlock
			{
				// Per its description, every DapSignal mapped to one DapBlock must use the same
				// DapAccessMethod, such as ReadByReference. Mixing read and write methods in one
				// block breaks that rule. The group's DapEntryFunctionName is called before the
				// first element and DapExitFunctionName after the last, so all blocks of this
				// group share one entry/exit pair and one DapOsTaskRef context. The collection may
				// hold zero blocks.
				get;
			}
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
