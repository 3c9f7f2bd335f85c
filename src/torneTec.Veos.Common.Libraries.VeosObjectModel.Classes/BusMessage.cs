/*
 * Describes a frame on one bus, with its frame identifier and bit length. It validates that some
 * controller on the owning bus transmits it and some controller receives it. Validate checks only
 * messages still listed in their owner's BusMessages, and dirty notifications are forwarded to the
 * owning bus.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    /// <summary>
    /// Represents a bus message info.
    /// </summary>
    internal class BusMessage : NamedSimulationObject, IBusMessage
    {
        [Validation(Constraints.InconsistentFactory, ExecutionPhase = ValidationPhase.Materialization, OverriddenSeverity = ConstraintSeverity.Warning)]
        public IBus Owner { get; set; }

        /// <inheritdoc />
        public uint FrameIdentifier { get; set; }

        /// <inheritdoc />
        [Validation(Constraints.InvalidValue, ExecutionPhase = ValidationPhase.Materialization, OverriddenSeverity = ConstraintSeverity.Warning)]
        public uint LengthInBit { get; set; }

        /// <inheritdoc />
        public Image TypeIcon
        {
            get { return ObjectModelResources.BusMessage; }
        }

        /// <inheritdoc cref="IValidatableObject" />
        public ConstraintSeverity? Validate(ValidationPhase currentPhase)
        {
            // A message detached from its bus, or no longer in the bus's list, returns null
            // without any checks, so stale objects report nothing.
            if (Owner == null || Owner.BusMessages == null)
            {
                return null;
            }
            if (!Owner.BusMessages.Contains(this))
            {
                return null;
            }

            ConstraintSeverity? returnValue = null;

            // Both usage checks run only in the Materialization phase; any other phase returns
            // null.
            if (currentPhase == ValidationPhase.Materialization)
            {
                ValidationController.EvaluateResult(this.ValidateTransmitted(), ref returnValue);

                ValidationController.EvaluateResult(this.ValidateReceived(), ref returnValue);
            }
            return returnValue;
        }

        private ConstraintSeverity? ValidateReceived()
        {
            ConstraintSeverity? result = null;
            // Every controller on the owning bus is scanned. If none has this message among its
            // RxMessages, one BusMessageIsNeverReceivedMessage is submitted and the result is
            // Tolerable.
            if (!Owner.BusControllers.Any(controller => controller.RxMessages.Contains(this)))
            {
                OffSimMessageForwarder.Submit(new BusMessageIsNeverReceivedMessage(this.Name, this.Id));
                result = ConstraintSeverity.Tolerable;
            }
            return result;
        }

        private ConstraintSeverity? ValidateTransmitted()
        {
            ConstraintSeverity? result = null;
            // Tx entries are matched by reference to this object. A message that no
            // TransmittedBusMessage on any controller of the bus points at counts as never
            // transmitted.
            if (!Owner.BusControllers.Any(controller => controller.TxMessages.Any(msg => msg.BusMessageToTransmit == this)))
            {
                OffSimMessageForwarder.Submit(new BusMessageIsNeverTransmittedMessage(this.Name, this.Id));
                result = ConstraintSeverity.Tolerable;
            }
            return result;
        }

        /// <inheridoc />
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods.", MessageId = "0")]
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Changes propagate up to the owning bus; without a bus they are dropped.
            if(Owner != null)
            {
                Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
            }
        }
    }
}
