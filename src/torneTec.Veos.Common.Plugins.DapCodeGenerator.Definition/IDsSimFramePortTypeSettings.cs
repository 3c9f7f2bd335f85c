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
    /// The generated SCML interface for the parameter class IDsSimFramePortTypeSettings.
    /// </summary>
	public interface IDsSimFramePortTypeSettings : IModuleContainer
	{
	
	  #region Properties
	        /// <summary>
			/// Gets ChoiceDsSimFramePortTypeSettings.
			/// </summary>
			/// <value>The value of ChoiceDsSimFramePortTypeSettings.</value>
			EnumDsSimFramePortTypeSettings ChoiceDsSimFramePortTypeSettings
			{
				// Selects which of the sub containers below, scalar or vector, applies to this
				// port. Because the type is not nullable, this cannot express "nothing chosen".
				get;
				set;
			}
	
			/// <summary>
			/// Nullable counterpart of the choice above. Null means no choice has been made, which
			/// the non-nullable property cannot distinguish from an actual enum value.
			/// </summary>
			System.Nullable<EnumDsSimFramePortTypeSettings> NullableChoiceDsSimFramePortTypeSettings 
			{
				get;
				set;
			}
	
		#endregion
	
	#region Sub Containers
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFramePortTypeScalar. This container holds 0 to N IDsSimFramePortTypeScalars.
		/// </summary>
		/// <value>
		/// The instance of DsSimFramePortTypeScalar.
		/// The value of DsSimFramePortTypeScalar.
		/// </value>
		[System.ComponentModel.Description(@"Configures a scalar port setting")]
		IContainers<IDsSimFramePortTypeScalar> DsSimFramePortTypeScalar
		{
			// Each scalar entry carries a single Double initial value.
			get;
		}
	
	    //##############################################################################################################	
		/// <summary>
		/// Gets DsSimFramePortTypeVector. This container holds 0 to N IDsSimFramePortTypeVectors.
		/// </summary>
		/// <value>
		/// The instance of DsSimFramePortTypeVector.
		/// The value of DsSimFramePortTypeVector.
		/// </value>
		[System.ComponentModel.Description(@"Configures a vector port setting: The array size can be derived from the number of initial values")]
		IContainers<IDsSimFramePortTypeVector> DsSimFramePortTypeVector
		{
			// Used when the choice selects a vector. The array size may be left unset and derived
			// from the initial values.
			get;
		}
	
		#endregion
	
	#region Sub Containers Creators
		#endregion
	
	#region Sub Containers Deletors
		#endregion
	}
}
