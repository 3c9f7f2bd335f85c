/*
 * Wraps one target object of type T, together with an optional check that decides whether the
 * target is still usable. ReadOnlyReferenceCollection stores one of these wrappers per Guid key.
 * That collection drops a wrapper when IsReferenceValid returns false. Validation marks a wrapper
 * with a null target as an error.
 */
using System;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base
{
	internal class SimulationObjectReference<T> : SimulationObject, ISimulationObjectReference<T>, IValidatableObject
		where T : class, ISimulationObject
	{
		/// <summary>
		/// Optional predicate; when null, a non-null Reference is the only requirement for
		/// validity.
		/// </summary>
		private readonly Func<T, bool> referenceCheck;

		#region Implementation of ISimulationObjectReference<out T>

		/// <summary>
		/// Gets a reference to the fetched type.
		/// </summary>
		public T Reference
		{
			get;
			set;
		}
		#endregion
		public SimulationObjectReference(Func<T, bool> referenceCheck)
		{
			this.referenceCheck = referenceCheck;
		}
		public SimulationObjectReference(Func<T, bool> referenceCheck, T reference)
		{
			this.referenceCheck = referenceCheck;
			Reference = reference;
		}

		#region Implementation of IValidatableObject

		public ConstraintSeverity? Validate(ValidationPhase currentPhase)
		{
			// T is constrained to class, so default(T) is null and this is a null test. The
			// submitted message carries the wrapper's own Id, because the target is missing.
			if (default(T) == Reference)
			{
				OffSimMessageForwarder.Submit(new InvalidReferenceFoundMessage(Id.ToString()), OffSimMessageType.Default);
				return ConstraintSeverity.Error;
			}
			return null;
		}
		#endregion

		#region Overrides of SimulationObject

		/// <summary>
		/// Notifies the dirty flag of this instance.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> provided by <see cref="INotifyPropertyChanged.PropertyChanged"/></param>
		public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Dirty notifications are passed on to the target rather than setting this wrapper's
			// own IsDirty; a null target swallows them.
			T reference = Reference;
			if (reference != null)
			{
				reference.NotifyDirtyFlag(sender, propertyChangedEventArgs);
			}
		}
		#endregion

		public bool IsReferenceValid()
		{
			var rslt = (default(T) != Reference);
			if (referenceCheck == null)
			{
				return rslt;
			}

			// The && short-circuits, so referenceCheck is never called with a null Reference. For
			// example, a null Reference gives false without running the predicate.
			return rslt && referenceCheck(Reference);
		}
	}
}
