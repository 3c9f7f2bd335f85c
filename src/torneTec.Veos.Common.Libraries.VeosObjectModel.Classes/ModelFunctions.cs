using System.Collections.Generic;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
	/// <summary>
	/// Holds three independent collections, so one function may sit in several of them, since each
	/// collection rejects duplicate Ids only within itself. The NotifyDirtyFlag override is empty,
	/// so changes reported to this object set no flag and go nowhere.
	/// </summary>
	internal class ModelFunctions : SimulationObject, IModelFunctions
	{
		public ModelFunctions()
		{
			// The collections are created only here and their setters are private, which keeps the
			// casts to ReadOnlyElementCollection in the methods below valid; assigning any other
			// IReadOnlyElementCollection implementation would make those casts throw
			// InvalidCastException.
			CustomInitializeFunctions = new ReadOnlyElementCollection<ICustomFunction>();
			CustomStartFunctions = new ReadOnlyElementCollection<ICustomFunction>();
			CustomStopFunctions = new ReadOnlyElementCollection<ICustomFunction>();
		}

		/// <summary>
		/// Validation is switched off for these collections by severity Off.
		/// </summary>
		[Validation(Constraints.None, OverriddenSeverity = ConstraintSeverity.Off, ExecutionPhase = ValidationPhase.DownloadPreConditionCheck)]
		public IReadOnlyElementCollection<ICustomFunction> CustomInitializeFunctions
		{ get; private set; }
		[Validation(Constraints.None, OverriddenSeverity = ConstraintSeverity.Off, ExecutionPhase = ValidationPhase.DownloadPreConditionCheck)]
		public IReadOnlyElementCollection<ICustomFunction> CustomStartFunctions
		{ get; private set; }
		[Validation(Constraints.None, OverriddenSeverity = ConstraintSeverity.Off, ExecutionPhase = ValidationPhase.DownloadPreConditionCheck)]
		public IReadOnlyElementCollection<ICustomFunction> CustomStopFunctions
		{ get; private set; }

		/// <summary>
		/// Creates a new custom initialization function.
		/// </summary>
		/// <returns>
		/// An instance of <see cref="ICustomFunction" /> representing the newly created custon initalization function.
		/// </returns>
		public ICustomFunction AddNewCustomInitializeFunction()
		{
			// If the new function's Id is already in the collection, Add ignores it without error.
			ICustomFunction result = new CustomFunction();
			((ReadOnlyElementCollection<ICustomFunction>)CustomInitializeFunctions).Add(result);
			// Returned whether or not the collection actually stored it.
			return result;
		}
	
		/// <summary>
		/// Adds an existing <see cref="ICustomFunction" /> to the <see cref="CustomInitializeFunctions" /> of this <see cref="ModelFunctions" />.
		/// </summary>
		/// <param name="customInitializeFunction">The <see cref="ICustomFunction" /> to add</param>
		public void AddCustomInitializeFunction(ICustomFunction customInitializeFunction)
		{
			((ReadOnlyElementCollection<ICustomFunction>)CustomInitializeFunctions).Add(customInitializeFunction);
		}

		/// <summary>
		/// Removes an <see cref="ICustomFunction" /> from the <see cref="CustomInitializeFunctions" /> of this <see cref="ModelFunctions" />.
		/// </summary>
		/// <param name="customInitializeFunction">The <see cref="ICustomFunction" /> to remove</param>
		public void RemoveCustomInitializeFunction(ICustomFunction customInitializeFunction)
		{
			((ReadOnlyElementCollection<ICustomFunction>)CustomInitializeFunctions).Remove(customInitializeFunction);
		}

		/// <summary>
		/// Creates a new custom start function.
		/// </summary>
		/// <returns>
		/// An instance of <see cref="ICustomFunction" /> representing the newly created custon start function.
		/// </returns>
		public ICustomFunction AddNewCustomStartFunction()
		{
			ICustomFunction result = new CustomFunction();
			((ReadOnlyElementCollection<ICustomFunction>)CustomStartFunctions).Add(result);
			return result;
		}
		/// <summary>
		/// Adds an existing <see cref="ICustomFunction" /> to the <see cref="CustomStartFunctions" /> of this <see cref="ModelFunctions" />.
		/// </summary>
		/// <param name="customStartFunction">The <see cref="ICustomFunction" /> to add</param>
		public void AddCustomStartFunction(ICustomFunction customStartFunction)
		{
			((ReadOnlyElementCollection<ICustomFunction>)CustomStartFunctions).Add(customStartFunction);
		}

		/// <summary>
		/// Removes an <see cref="ICustomFunction" /> from the <see cref="CustomStartFunctions" /> of this <see cref="ModelFunctions" />.
		/// </summary>
		/// <param name="customStartFunction">The <see cref="ICustomFunction" /> to remove</param>
		public void RemoveCustomStartFunction(ICustomFunction customStartFunction)
		{
			((ReadOnlyElementCollection<ICustomFunction>)CustomStartFunctions).Remove(customStartFunction);
		}

		/// <summary>
		/// Creates a new custom stop function.
		/// </summary>
		/// <returns>
		/// An instance of <see cref="ICustomFunction" /> representing the newly created custon stop function.
		/// </returns>
		public ICustomFunction AddCustomStopFunction()
		{
			// This parameterless overload creates a new function, while the overload taking an
			// ICustomFunction adds an existing one.
			ICustomFunction result = new CustomFunction();
			((ReadOnlyElementCollection<ICustomFunction>)CustomStopFunctions).Add(result);
			return result;
		}
		/// <summary>
		/// Adds an existing <see cref="ICustomFunction" /> to the <see cref="CustomStopFunctions" /> of this <see cref="ModelFunctions" />.
		/// </summary>
		/// <param name="customStopFunction">The <see cref="ICustomFunction" /> to add</param>
		public void AddCustomStopFunction(ICustomFunction customStopFunction)
		{
			((ReadOnlyElementCollection<ICustomFunction>)CustomStopFunctions).Add(customStopFunction);
		}

		/// <summary>
		/// Removes an <see cref="ICustomFunction" /> from the <see cref="CustomStopFunctions" /> of this <see cref="ModelFunctions" />.
		/// </summary>
		/// <param name="customStopFunction">The <see cref="ICustomFunction" /> to remove</param>
		public void RemoveCustomStopFunction(ICustomFunction customStopFunction)
		{
			((ReadOnlyElementCollection<ICustomFunction>)CustomStopFunctions).Remove(customStopFunction);
		}

		#region ISimulationObject implementation
		/// <summary>
		/// Notifies the dirty flag of this instance.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> provided by <see cref="INotifyPropertyChanged.PropertyChanged"/></param>
		public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
		}
		#endregion
	}
}
