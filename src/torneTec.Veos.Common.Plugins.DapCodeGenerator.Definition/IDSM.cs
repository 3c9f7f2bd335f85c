namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    using System.ComponentModel.DataAnnotations;
    using torneTec.CmnEcuConfigBaseServices;
    using torneTec.CmnEcuConfigBaseServices.Persistency;
    using torneTec.CmnEcuConfigBaseServices.Helper;
    using torneTec.CmnEcuConfigBaseServices.Evaluation;

    /// <summary>
    /// The generated SCML interface for the definition class IDsSimFrame.
    /// </summary>
	[DefinitionRef("/torneTec_VEOS/DsSimFrame")]
	public interface IDsSimFrame : IModule
	{
	
	  #region Properties
	#endregion
	
	#region Sub Containers
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFrameGeneral. This container holds either 0 or 1 instances of IDsSimFrameGeneral.
		/// </summary>
		/// <value>
		/// The instance of DsSimFrameGeneral.
		/// </value>
		[System.ComponentModel.Description(@"General settings of torneTec OfflineSimulation Simulation Frame")]
		IDsSimFrameGeneral DsSimFrameGeneral
		{
			// Read-only: the General settings container is reached through this getter and never
			// assigned here. It holds 0 or 1 instances, so code reading it must allow for the case
			// where it is not configured.
			get;
		}
	
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFramePortDeclaration. This container holds 0 to N IDsSimFramePortDeclarations.
		/// </summary>
		/// <value>
		/// The instance of DsSimFramePortDeclaration.
		/// The value of DsSimFramePortDeclaration.
		/// </value>
		[System.ComponentModel.Description(@"Configuration of Simulation Frame ports (so called VPU ports)")]
		IContainers<IDsSimFramePortDeclaration> DsSimFramePortDeclaration
		{
			// Ports are added and removed through the returned collection, not by replacing it. An
			// empty collection is valid and declares no VPU ports.
			get;
		}
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
