using System;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base
{
	/// <summary>
	/// Represents the base type of all top level elements of the bus simulation object model.
	/// </summary>
	public abstract class RootObject : NamedSimulationObject, IRootObject
	{
		/// <summary>
		/// Executes the validation on the current <see cref="RootObject" /> and all child objects.
		/// </summary>
		/// <param name="phase">The phase.</param>
		/// <returns><see langword="true" />, if the validation was successful, otherwise <see langword="false" />.</returns>
		public bool PerformValidation(ValidationPhase phase)
		{
			// Runs before the controller is created, so validation starts from the references an
			// override has kept.
			CheckAndRemoveInvalidReferences();
			var validationController = ValidationController.Create(this);
			try
			{
				validationController.StartValidation(phase);
				return validationController.ValidationResult;
			}
			catch (ValidationException)
			{
				// A validation exception is reported as an internal validation error and counts as
				// a failed validation.
				OffSimMessageForwarder.Submit(new InternalValidationErrorMessage(), OffSimMessageType.Default);
				return false;
			}
			catch (Exception ex)
			{
				// Any other exception goes to the unhandled-exception filter and then falls
				// through to return false.
				VeosCore.Core.UnhandledExceptionFilter.ManageExceptionWithSubmitMessage(ex);
			}

			return false;
		}

		/// <summary>
		/// The base keeps everything; root objects that hold references override this to drop
		/// invalid ones.
		/// </summary>
		public virtual void CheckAndRemoveInvalidReferences()
		{
		}
	}
}
