/*
 * Walks an object graph from a root object and checks it against constraints, in two stages that
 * interleave. CreateValidationOrdersForObject marks each object it reaches as processed. It queues
 * a ValidationStep for each ValidationAttribute on the object's properties whose phase fits, plus
 * one step for objects that implement IValidatableObject, and it follows properties typed as
 * simulation objects right away. ValidateInternal then drains the queue; after each step it reads
 * the checked property's value and queues steps for any simulation objects that value holds. A
 * failed Error step aborts the run with ValidationException, while failed Warning steps are
 * counted and decide ValidationResult. StartValidation blocks reentry with the locked flag and
 * clears the flag on every exit.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints;
using System.Reflection;
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation
{
    internal class ValidationController
    {
        /// <summary>
        /// Root of the walk and fallback namespace object whenever no named owner is known.
        /// </summary>
        private readonly IRootObject objectToCheck;
        /// <summary>
        /// Objects already visited in the current run; together with the queue it makes shared or
        /// circular references get visited once.
        /// </summary>
        private readonly IList<ISimulationObject> processedItems;
        private readonly Queue<ValidationStep> stepsToProcess;
        /// <summary>
        /// Set for the duration of StartValidation; a call made while it is set throws.
        /// </summary>
        private bool locked;

        private const string PropertyNameId = "Id";
        /// <summary>
        /// False during a run and after an aborted run; true only when the last run finished with
        /// no failed Warning steps.
        /// </summary>
        public bool ValidationResult { get; private set; }

        public static ValidationController Create(IRootObject objectToCheck)
        {
            return new ValidationController(objectToCheck);
        }

        private ValidationController(IRootObject objectToCheck)
        {
            if (null == objectToCheck) { throw new ArgumentNullException("objectToCheck"); }

            this.objectToCheck = objectToCheck;
            processedItems = new List<ISimulationObject>();
            stepsToProcess = new Queue<ValidationStep>();
            locked = false;
        }

        /// <summary>
        /// Estimates the level of severity of an error
        /// </summary>
        /// <param name="result"></param>
        /// <param name="realResult"></param>
        public static void EvaluateResult(ConstraintSeverity? result, ref ConstraintSeverity? realResult)
        {
            // Keeps the larger of the two severities in realResult, compared by the enum's
            // underlying order. A null result changes nothing, and a null realResult simply takes
            // result. Example: realResult null then result Warning gives Warning; a later result
            // that compares lower leaves Warning in place.
            if (!result.HasValue)
            {
                return;
            }
            if (!realResult.HasValue)
            {
                realResult = result.Value;
                return;
            }
            if (realResult.Value < result.Value)
            {
                realResult = result.Value;  //overwrite to remember only the most significant enumeration element
            }
        }

        public void StartValidation(ValidationPhase validationPhase)
        {
            //ensure that validation isn't reentered before last validation iteration completed
            //return value only valid for last validation iteration - get invalid if not locked at the beginning
            if (locked)
            { throw new ValidationException(ObjectModelResources.ValidationMethodIsNotReentrant); }

            // Reset before the walk, so a run that throws leaves the result false.
            locked = true;
            ValidationResult = false;

            //Clean up leftower but save, because only objects and property references are possible, validated objects stay in memory
            processedItems.Clear();
            stepsToProcess.Clear();

            // Announces the root by name and Id before any step is queued or run.
            OffSimMessageForwarder.Submit(new ValidationStartedMessage(objectToCheck.Name, objectToCheck.Id), OffSimMessageType.Internal);

            try
            {
                // The root serves as its own namespace object.
                CreateValidationOrdersForObject(objectToCheck, validationPhase, objectToCheck);
                ValidateInternal();
            }
            finally
            {
                //...even if error occurred, because theoretically ValidationException can be caught an then new iteration started
                locked = false;
                // Runs on every exit path, together with the unlock above.
                OffSimMessageForwarder.RemoveContext();
            }
        }

        private void ValidateInternal()
        {
            // Only failed Warning steps are counted; failed steps of any severity other than Error
            // or Warning do not affect the result.
            int errorCount = 0;
            int numberOfValidationSteps = 0;
            // The queue grows while it drains, because propagation below enqueues steps for
            // objects reached through each checked property, so the graph is processed level by
            // level.
            while (stepsToProcess.Count > 0)
            {
                var validationStep = stepsToProcess.Dequeue();
                try
                {
                    numberOfValidationSteps++;
                    if (!validationStep.Execute())
                    {
                        // One failed Error step ends the run: remaining queued steps are skipped
                        // and ValidationResult stays false.
                        if (validationStep.Constraint.Severity == ConstraintSeverity.Error)
                        {
                            ValidationResult = false;
                            OffSimMessageForwarder.Submit(new ValidationErrorMessage(), OffSimMessageType.BusinessLog);
                            throw new ValidationException(ObjectModelResources.FailedValidationErrorMessage);
                        }
                        else if (validationStep.Constraint.Severity == ConstraintSeverity.Warning)
                        {
                            errorCount++;
                        }
                    }
                }
                catch (ValidationException)
                {
                    // Rethrown unchanged so the Error abort above is not wrapped as an internal
                    // error.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other exception from a constraint becomes a ValidationException that
                    // keeps the original as its inner exception.
                    throw new ValidationException("Internal error during validation.", ex);
                }
                //propagate to next nested value
                if (null != validationStep.Order)
                {
                    // Propagation also happens after a failed Warning step, so nested objects are
                    // still checked.
                    try
                    {
                        //conversion set in order, because unknown if simulation object or enumerable
                        var nextObject = validationStep.Order.GetPropertyValue();
                        PropagateToNextObject(nextObject, validationStep.Order);
                    }
                    catch (Exception)
                    {
                        // A failure while reading or following the value only writes an
                        // internal-error line; the loop goes on with the next step.
                        SimulatorOutput.WriteLine("Error during the conversion of the property value to ISimulationObject. Ignoring property.", OutputMode.InternalErrors);
                    }
                }

            }
            OffSimMessageForwarder.Submit(new NumberOfValidationStepsExecutedMessages(numberOfValidationSteps), OffSimMessageType.BusinessLog);
            // Reached only when no Error step failed.
            ValidationResult = this.EvaluateErrors(errorCount);
        }

        /// <summary>
        /// Analyzes the errorcount and summarizes the validation results in the businesslog.
        /// </summary>
        /// <param name="errorCount">Number of errors recognized during validation.</param>
        private bool EvaluateErrors(int errorCount)
        {
            // Example: 0 failed warnings gives true and a completed message; 3 gives false and a
            // finished-with-errors message.
            bool isValid = 0 == (errorCount);

            if (isValid)
            {
                OffSimMessageForwarder.Submit(new ValidationCompletedMessage(), OffSimMessageType.BusinessLog);
            }
            else
            {
                OffSimMessageForwarder.Submit(new ValidationFinishedWithErrorsMessage(), OffSimMessageType.BusinessLog);
            }

            return isValid;
        }

        private void PropagateToNextObject(object nextObject, IValidationOrder currentOrder)
        {
            if (null == currentOrder)
            {
                return;
            }
            if (nextObject != null)
            {
                // Namespace for whatever is found: the checked object if it is named, otherwise
                // the order's ObjectNamespace, otherwise the root.
                INamedSimulationObject recentNamedObject = objectToCheck;
                if (currentOrder.ObjectToCheck is INamedSimulationObject)
                {
                    recentNamedObject = (INamedSimulationObject)currentOrder.ObjectToCheck;
                }
                else if (currentOrder is ValidationOrder)
                {
                    recentNamedObject = ((ValidationOrder)currentOrder).ObjectNamespace;
                }

                if (nextObject is ISimulationObject)
                {
                    CreateValidationOrdersForObject((ISimulationObject)nextObject, currentOrder.CurrentPhase, recentNamedObject);
                }

                // A value that is both a simulation object and enumerable passes through both
                // branches; elements already reached in the first branch are skipped here by the
                // visited check.
                if (nextObject is IEnumerable)
                {
                    //parameter object is enumerable (e.g. list of objects)
                    var nextObjectEnumerable = (IEnumerable)nextObject;
                    var enumerator = nextObjectEnumerable.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        // Stops at the first element that is not a simulation object, null
                        // included, so no element after it is visited.
                        if (!(enumerator.Current is ISimulationObject))
                        {
                            break;
                        }
                        CreateValidationOrdersForObject((ISimulationObject)enumerator.Current, currentOrder.CurrentPhase, recentNamedObject);
                    }
                }
            }
        }

        private void CreateValidationOrdersForObject(ISimulationObject simulationObject, ValidationPhase validationPhase, INamedSimulationObject recentNamedObject)
        {
            if (null == simulationObject)
            {
                return;
            }
            // Skips objects already visited or already the target of a queued step.
            if (IsAlreadyValidated(simulationObject))
            {
                return;
            }
            if (null == recentNamedObject)
            {
                recentNamedObject = objectToCheck;
            }

            // Marked before descending, so a reference back to this object from its own properties
            // stops at the check above.
            processedItems.Add(simulationObject);
            // Enumerable objects are expanded element by element; their own properties are not
            // scanned for attributes.
            if ((simulationObject is IEnumerable))
            {
                CreateValidationOrdersForEnumerable((IEnumerable)simulationObject, recentNamedObject, validationPhase);
            }
            else
            {
                CreateValidationOrdersForSimulationObject(simulationObject, recentNamedObject, validationPhase);
            }

            // An IValidatableObject gets its extra step whether or not it is enumerable.
            if (simulationObject is IValidatableObject)
            {
                CreateValidationOrdersForValidatableObject((IValidatableObject)simulationObject, recentNamedObject, validationPhase);
            }
        }

        private void CreateValidationOrdersForSimulationObject(ISimulationObject simulationObject, INamedSimulationObject recentNamedObject, ValidationPhase validationPhase)
        {
            //get all properties with reflection and examine if validatable
            Type objectType = simulationObject.GetType();
            // GetProperties without binding flags returns the type's public properties.
            PropertyInfo[] properties = objectType.GetProperties();
            foreach (PropertyInfo propertyInfo in properties)
            {
                if (null == propertyInfo)
                {
                    continue;
                }

                object[] foundValidationAttributes = propertyInfo.GetCustomAttributes(typeof(ValidationAttribute), true);
                foreach (object foundAttribute in foundValidationAttributes)
                {
                    ExtractValidationStepFromValidationAttribute(simulationObject, recentNamedObject, propertyInfo, foundAttribute, validationPhase);
                }

                // Runs for every property, with or without attributes, so nested simulation
                // objects are reached even when nothing on them is annotated.
                ExtractValidationStepFromPropertyInfo(simulationObject, recentNamedObject, propertyInfo, validationPhase);
            }
        }

        private void CreateValidationOrdersForEnumerable(IEnumerable enumerableObject, INamedSimulationObject recentNamedObject, ValidationPhase validationPhase)
        {
            var propertyEnumerator = enumerableObject.GetEnumerator();
            // An empty collection adds nothing. The first element's type decides whether any
            // element is visited; later elements that are not simulation objects become null
            // through the cast and are skipped one by one.
            if (!propertyEnumerator.MoveNext())
            {
                return;
            }
            if (propertyEnumerator.Current is ISimulationObject)
            {
                do
                {
                    CreateValidationOrdersForObject(propertyEnumerator.Current as ISimulationObject, validationPhase, recentNamedObject);
                }
                while (propertyEnumerator.MoveNext());
            }
        }

        private void CreateValidationOrdersForValidatableObject(IValidatableObject simulationObject, INamedSimulationObject recentNamedObject, ValidationPhase validationPhase)
        {
            // The order targets the object's Id property name and carries the requested phase.
            IValidationOrder order = ValidationOrder.CreateValidationOrder(simulationObject, ValidationController.PropertyNameId, validationPhase);
            if (order is ValidationOrder)
            {
                ((ValidationOrder)order).ObjectNamespace = recentNamedObject;
            }
            var validObjConstraint = new ValidatableObjectConstraint();
            stepsToProcess.Enqueue(ValidationStep.CreateNewStep(validObjConstraint, order));
        }

        private bool IsAlreadyValidated(ISimulationObject simulationObject)
        {
            // Both checks scan linearly, so each call costs time in proportion to the visited
            // objects plus the queued steps.
            return (processedItems.Contains(simulationObject)) || (stepsToProcess.Any((step) => step.Order.ObjectToCheck == simulationObject));
        }

        private void ExtractValidationStepFromPropertyInfo(ISimulationObject simulationObject, INamedSimulationObject recentNamedObject, PropertyInfo propertyInfo, ValidationPhase validationPhase)
        {
            //if not validatable there's no need to create an order, because its values will not change:
            if (!propertyInfo.PropertyType.GetInterfaces().Contains(typeof(ISimulationObject)))
            {
                return;  /* property is not validatable */
            }

            INamedSimulationObject namespaceType = recentNamedObject;

            // A named object becomes the namespace for what it contains; an unnamed one passes on
            // the namespace it received.
            if (simulationObject is INamedSimulationObject)
            {
                namespaceType = (INamedSimulationObject)simulationObject;
            }

            //recursive check
            {
                // If a getter throws here during the root call from StartValidation, the exception
                // leaves StartValidation; during propagation it is caught and logged.
                object nextObject = propertyInfo.GetValue(simulationObject, null);
                CreateValidationOrdersForObject(nextObject as ISimulationObject, validationPhase, namespaceType);
            }

        }

        private void ExtractValidationStepFromValidationAttribute(ISimulationObject simulationObject, INamedSimulationObject recentNamedObject, PropertyInfo propertyInfo, object foundAttribute, ValidationPhase validationPhase)
        {

            var validationAttribute = foundAttribute as ValidationAttribute;

            //ignore other custom attributes than validation attributes
            if (null == validationAttribute)
            {
                return;
            }
            // Phase filter: the step is queued if either phase is Always or both phases match.
            // Example: attribute Always with requested X runs; attribute X with requested Always
            // runs; attribute X with requested Y is skipped.
            if (((ValidationPhase.Always != validationAttribute.ExecutionPhase)
                             && (ValidationPhase.Always != validationPhase))
                && (validationPhase != validationAttribute.ExecutionPhase))
            {
                return;
            }

            //create validation step
            {
                // The order stores the requested phase, not the attribute's, so propagation from
                // this step keeps filtering by the caller's phase.
                IValidationOrder order = ValidationOrder.CreateValidationOrder(simulationObject, propertyInfo.Name, validationPhase);
                IValidationConstraint constraint = ConstraintFlyweights.GetValidationConstraint(validationAttribute.Constraint);
                if (order is ValidationOrder)
                {
                    ((ValidationOrder)order).ObjectNamespace = recentNamedObject;
                }

                // The attribute can only raise the severity. A higher override wraps the looked-up
                // constraint in a ConstraintAdapter that carries it; an equal or lower override is
                // ignored.
                if (validationAttribute.OverriddenSeverity > constraint.Severity)
                {
                    constraint = new ConstraintAdapter(constraint, validationAttribute.OverriddenSeverity);
                }
                ValidationStep step = ValidationStep.CreateNewStep(constraint, order);
                stepsToProcess.Enqueue(step);
            }
        }
    }
}
