/*
 * A Warning-level constraint that passes when the simulation object returned by GetValueToCheck
 * belongs to at least one namespace object found by its model. A missing namespace adds a message
 * naming the order's property and object. A value that is not a simulation object, or any
 * exception, gives false without a message.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Internal.Validation.Base;
    using Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// Check if an object is in a namespace
    /// </summary>
    internal class NamespaceConstraint : ValidationConstraintBase
    {
        public NamespaceConstraint()
            : base(ConstraintSeverity.Warning)
        {
        }

        protected override bool ExecuteInternal()
        {
            try
            {
                object s = this.GetValueToCheck();

                if (s is ISimulationObject)
                {
                    IModel model = ((ISimulationObject)s).Model;
                    // The cast to IOffSimReadable throws if the object does not implement it, and
                    // a null Model throws on the call; both are caught below.
                    IEnumerable<INamedSimulationObject> objectsInNamespace = model.FindNamespaceObjectsForMember((IOffSimReadable)s);
                    // Count() enumerates the whole result just to test whether it has one element.
                    bool retVal = (objectsInNamespace.Count() > 0);

                    if (!retVal && null != this.CurrentOrder && null != this.CurrentOrder.ObjectToCheck)
                    {
                        this.AppendMessage(new NoNamespaceDetectedMessage(CurrentOrder.PropertyName,
                            CurrentOrder.ObjectToCheck.Name));
                    }

                    return retVal;
                }
            }
            catch (Exception)
            {
                // Any exception from the model lookup counts as a failure and adds no message.
                return false;
            }

            return false;
        }
    }
}
