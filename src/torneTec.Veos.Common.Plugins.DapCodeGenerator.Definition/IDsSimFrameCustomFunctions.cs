namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the parameter class IDsSimFrameCustomFunctions.
    /// </summary>
	public interface IDsSimFrameCustomFunctions : IModuleContainer
	{
	
	  #region Properties
	#endregion
	
	#region Sub Containers
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFrameCustomFunction. This container holds 0 to N IDsSimFrameCustomFunctions.
		/// </summary>
		/// <value>
		/// The instance of DsSimFrameCustomFunction.
		/// The value of DsSimFrameCustomFunction.
		/// </value>
		[System.ComponentModel.Description(@"Sets the type of the port depending on its data type")]
		IContainers<IDsSimFrameCustomFunction> DsSimFrameCustomFunction
		{
			// Each entry pairs a DsSimFrameFunctionName with an EnumDsSimFrameLifecyclephase
			// value. The collection is get-only and may be empty, meaning no custom functions are
			// declared.
			get;
		}
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
