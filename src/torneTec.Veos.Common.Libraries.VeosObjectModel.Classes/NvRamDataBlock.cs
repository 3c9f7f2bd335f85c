using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
	/// <summary>
	/// Changes mark only this block dirty and are not forwarded to any owner.
	/// </summary>
	internal class NvRamDataBlock : NamedSimulationObject, INvRamDataBlock
	{
		#region Implementation of INvRamDataBlock

		/// <summary>
		/// Gets the byte length of the <see cref="INvRamDataBlock" />.
		/// </summary>
		[Validation(Constraints.Positive, ExecutionPhase = ValidationPhase.DownloadPreConditionCheck)]
		public ulong BlockLength
		{
			// As a ulong the length cannot be negative, so the Positive constraint only rejects
			// zero, and only in the download precondition check.
			get; set;
		}

		/// <summary>
		/// Gets the NvRam block id in the TSM.
		/// </summary>
		public ulong NvRamBlockId
		{
			// Neither block id is validated, so zero is accepted for both.
			get; set;
		}

		/// <summary>
		/// Gets the ROM block id in the TSM.
		/// </summary>
		public ulong RomBlockId
		{
			get; set;
		}

		/// <summary>
		/// Gets or sets the type of the <see cref="BlockManagementType" />.
		/// </summary>
		/// <value>The type of the block management.</value>
		public BlockManagementType ManagementType { get; set; }

		#endregion

		#region Implementation of ISimulationObject

		/// <summary>
		/// Notifies the dirty flag of this instance.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> provided by <see cref="INotifyPropertyChanged.PropertyChanged"/></param>
		public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
		    IsDirty = true;
		}
		#endregion
	}
}
