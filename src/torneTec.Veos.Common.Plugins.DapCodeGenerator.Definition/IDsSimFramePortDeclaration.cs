namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the definition class IDsSimFramePortDeclaration.
    /// </summary>
	public interface IDsSimFramePortDeclaration : IModuleContainer
	{
	
	  #region Properties
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePortDirection.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePortDirection.
			/// </value>
			[System.ComponentModel.Description(@"Direction of the VPU port")]
			EnumDsSimFramePortDirection DsSimFramePortDirection	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePortCategory.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePortCategory.
			/// </value>
			[System.ComponentModel.Description(@"Category of the VPU port")]
			EnumDsSimFramePortCategory DsSimFramePortCategory	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePortIndex.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePortIndex.
			/// </value>
			[System.ComponentModel.Description(@"Internal access index of the VPU port.")]
			Int64 DsSimFramePortIndex	{ get; set; }
	
	
	        //##############################################################################################################	
			/// <summary>
			/// Gets or sets the parameter DsSimFramePortOriginRef.
			/// </summary>
			/// <value>
			/// The value of the parameter DsSimFramePortOriginRef.
			/// </value>
			[System.ComponentModel.Description(@"Declares a reference to the originating Data Access Point (Dap).")]
			String DsSimFramePortOriginRef	{ get; set; }
	
		#endregion
	
	#region Sub Containers
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFramePortTypeSettings. This container holds either 0 or 1 instances of IDsSimFramePortTypeSettings.
		/// </summary>
		/// <value>
		/// The instance of DsSimFramePortTypeSettings.
		/// </value>
		[System.ComponentModel.Description(@"Sets the type of the port depending on its data type")]
		IDsSimFramePortTypeSettings DsSimFramePortTypeSettings
		{
			// Holds 0 or 1 instances. When present, it chooses between the scalar and vector
			// settings below. The port's DsSimFramePortIndex and DsSimFramePortOriginRef are
			// independent of this choice, so a port can be declared without type settings.
			get;
		}
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
