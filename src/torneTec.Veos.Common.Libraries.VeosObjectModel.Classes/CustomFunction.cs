using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
	/// <summary>
	/// Property changes on a custom function only set its own dirty flag; nothing is forwarded to
	/// an owner.
	/// </summary>
	internal class CustomFunction : NamedSimulationObject, ICustomFunction
	{
		/// <summary>
		/// Notifies the dirty flag of this instance.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> provided by <see cref="INotifyPropertyChanged.PropertyChanged"/></param>
		public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			IsDirty = true;
		}
	}
}
