using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
	internal class OperatingSystemDaqRaster : NamedSimulationObject, IOperatingSystemDaqRaster
	{
		#region Implementation of IOperatingSystemDaqRaster

		/// <summary>
		/// Zero and positive rates pass; a negative rate only raises a warning, not an error.
		/// </summary>
		[Validation(Constraints.Positive | Constraints.Zero, OverriddenSeverity = ConstraintSeverity.Warning)]
		public double Rate
		{
			get; set;
		}

		public uint RasterIndex
		{
			get;set;
		}
		#endregion
		#region ISimulationObject implementation
		/// <summary>
		/// Notifies the dirty flag of this instance.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> provided by <see cref="INotifyPropertyChanged.PropertyChanged"/></param>
		public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Marks only this raster dirty; nothing is forwarded.
			IsDirty = true;
		}
		#endregion
	}
}
