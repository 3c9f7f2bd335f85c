/*
 * Holds author, description and generation date for a simulation system. The constructor
 * subscribes NotifyDirtyFlag to the object's own PropertyChanged event, so edits to Author or
 * Description mark it dirty and are passed up to Owner. GenerationDate is a plain auto-property
 * and raises no notification.
 */
using System;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
	internal class MetaDataInfo : SimulationObject, IMetaDataInfo
	{
		private string author;
		private string description;

		public MetaDataInfo()
		{
			PropertyChanged += NotifyDirtyFlag;
		}

		/// <summary>
		/// A missing owner only produces a warning, and only in the download pre-condition check
		/// phase.
		/// </summary>
		[Validation(Constraints.NotNull, OverriddenSeverity = ConstraintSeverity.Warning, ExecutionPhase = ValidationPhase.DownloadPreConditionCheck)]
		public ISimulationSystem Owner
		{
			get; internal set;
		}

		public string Author
		{
			get { return author; }
			set
			{
				this.SetPropertyValue(ref author, value, () => { }, NotifyPropertyChangedEx, null);
			}
		}

		public string Description
		{
			get { return description; }
			set
			{
				this.SetPropertyValue(ref description, value, () => { }, NotifyPropertyChangedEx, null);
			}
		}
		public DateTime GenerationDate
		{
			get;
			set;
		}

		/// <summary>
		/// Sets this object's flag first, then forwards to the owner; with no owner the change
		/// stays local.
		/// </summary>
		public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			IsDirty = true;
			if (Owner != null)
			{
				Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
			}
		}
	}
}
