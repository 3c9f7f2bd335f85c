/*
 * Base for bus controllers. It keeps the protocol type fixed at construction, a checked reference
 * to one connected bus, a set of referenced received messages, and a set of owned transmit entries
 * that pair a bus message with a PDU identifier. Switching buses through ConnectToBus or
 * DisconnectFromBus drops every rx and tx entry, so messages have to be added again after the bus
 * is set. Validate reports bus and message inconsistencies through OffSimMessageForwarder and
 * folds each check's severity into one result. CheckAndRemoveInvalidReferences prunes links that
 * no longer resolve inside the owning simulation system, and dirty notifications are forwarded to
 * the owning VPU.
 */
using System;
using System.Collections.Generic;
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
    internal abstract class BusControllerBase : NamedSimulationObject, IBusController
    {
        /// <summary>
        /// The reference is built with CheckBusReference as its check, and ConnectedBus hands out
        /// the bus only while IsReferenceValid holds.
        /// </summary>
        private readonly SimulationObjectReference<IBus> connectedBus;
        protected BusControllerBase(BusProtocolType protocolType)
        {
            ControllerType = protocolType;
            connectedBus = new SimulationObjectReference<IBus>(CheckBusReference);
            // Received messages are kept as references checked by CheckBusMessageReference.
            // Transmitted ones are separate TransmittedBusMessage elements that
            // AddTxMessageReference creates with this controller as their owner.
            RxMessages = new ReadOnlyReferenceCollection<IBusMessage>(CheckBusMessageReference);
            TxMessages = new ReadOnlyElementCollection<ITransmittedBusMessage>();
        }

        public IBus ConnectedBus
        {
            get
            {
                // An invalid stored reference reads as null, so the validators and ConnectToBus
                // treat it the same as having no bus.
                if (connectedBus != null && connectedBus.IsReferenceValid())
                {
                    return connectedBus.Reference;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <inheritdoc />
        public uint ControllerId { get; set; }

        [Validation(Constraints.Warning, ExecutionPhase = ValidationPhase.Materialization,OverriddenSeverity =ConstraintSeverity.Error)]
        public IReadOnlyReferenceCollection<IBusMessage> RxMessages { get; private set; }

        [Validation(Constraints.Warning, ExecutionPhase = ValidationPhase.Materialization, OverriddenSeverity = ConstraintSeverity.Error)]
        public IReadOnlyElementCollection<ITransmittedBusMessage> TxMessages { get; private set; }

        [Validation(Constraints.InconsistentFactory, ExecutionPhase = ValidationPhase.Materialization, OverriddenSeverity = ConstraintSeverity.Warning)]
        public IVpu Owner { get; internal set; }

        public Image TypeIcon
        {
            get { return ObjectModelResources.BusController; }
        }

        public BusProtocolType ControllerType
        {
            get; private set;
        }

        public void ConnectToBus(IBus bus)
        {
            // The comparison uses the resolved bus. Reconnecting to the current bus keeps all
            // message entries. If the stored bus has gone invalid it reads as null, so a call with
            // null returns here without clearing anything.
            var oldBus = ConnectedBus;
            if (ReferenceEquals(oldBus, bus))
            {
                return;
            }

            connectedBus.Reference = bus;

            // Both collections are copied with ToArray before removal so the loop does not
            // enumerate a collection it is changing. Every tx entry and then every rx reference is
            // dropped, because messages of the old bus would count as foreign on the new one.
            var txMessages = TxMessages.ToArray();
            foreach (var message in txMessages)
            {
                this.RemoveTxMessageReference(message);
            }

            var rxMessages = RxMessages.ToArray();
            foreach (var message in rxMessages)
            {
                this.RemoveRxMessageReference(message);
            }
        }

        public void DisconnectFromBus()
        {
            this.ConnectToBus(null);
        }

        public void AddRxMessageReference(IBusMessage busMessage)
        {
            ((ReadOnlyReferenceCollection<IBusMessage>)RxMessages).Add(busMessage);
        }

        public void RemoveRxMessageReference(IBusMessage busMessage)
        {
            ((ReadOnlyReferenceCollection<IBusMessage>)RxMessages).Remove(busMessage);
        }

        /// <summary>
        /// Each call appends a new TransmittedBusMessage, even when the same message or PDU
        /// identifier is already present. Such duplicates are only reported later by
        /// ValidateTransceivedMessages.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public void AddTxMessageReference(IBusMessage busMessage, uint txPduIdentifier)
        {
            ((ReadOnlyElementCollection<ITransmittedBusMessage>)TxMessages).Add(
                new TransmittedBusMessage(this, busMessage)
                {
                    PduIdentifier = txPduIdentifier
                });
        }

        public void RemoveTxMessageReference(ITransmittedBusMessage busMessage)
        {
            ((ReadOnlyElementCollection<ITransmittedBusMessage>)TxMessages).Remove(busMessage);
        }

        public ConstraintSeverity? Validate(ValidationPhase currentPhase)
        {
            ConstraintSeverity? result = null;
            // The check for a controller with no messages runs only in the Materialization phase.
            // The bus and message checks run in every phase.
            if (ValidationPhase.Materialization == currentPhase)
            {
                ValidationController.EvaluateResult(ValidateMessageCount(), ref result);
            }
            ValidationController.EvaluateResult(ValidateConnectedBus(), ref result);
            ValidationController.EvaluateResult(ValidateTransceivedMessages(), ref result);
            return result;
        }

        private ConstraintSeverity? ValidateConnectedBus()
        {
            ConstraintSeverity? result = null;
            if (ConnectedBus != null)
            {
                // For example, a CAN controller connected to a bus of another protocol type
                // submits one mismatch message naming both protocol names, and the result becomes
                // Warning.
                if (ConnectedBus.ProtocolType != ControllerType)
                {
                    OffSimMessageForwarder.Submit(new BusProtocolMismatchMessage
                    (
                        System.Enum.GetName(typeof (BusProtocolType), this.ControllerType),
                        this.Name,
                        this.Id,
                        System.Enum.GetName(typeof (BusProtocolType), this.ConnectedBus.ProtocolType),
                        this.ConnectedBus.Name,
                        this.ConnectedBus.Id
                    ));
                    result = ConstraintSeverity.Warning;
                }

                // The link must go both ways: the bus has to list this controller's Id among its
                // BusControllers. Otherwise a Warning is raised even when the protocols match.
                if (!ConnectedBus.BusControllers.Contains(this.Id))
                {
                    OffSimMessageForwarder.Submit(new InvalidBidirectionalReferenceFoundMessage(this.Name, this.Id, this.ConnectedBus.Name, this.ConnectedBus.Id));
                    result = ConstraintSeverity.Warning;
                }
            }
            return result;
        }

        private ConstraintSeverity? ValidateTransceivedMessages()
        {
            ConstraintSeverity? result = null;

            // A message counts as foreign when it is owned by anything other than this bus. With
            // no connected bus, any message whose Owner is set is foreign. Tx entries without a
            // message are skipped, and Union merges a message that is both sent and received into
            // a single report.
            IBus bus = ConnectedBus;

            // there may not be any foreign messages
            IBusMessage[] foreignMessages = TxMessages.Where(message => message.BusMessageToTransmit != null && !ReferenceEquals(message.BusMessageToTransmit.Owner, bus)).Select(item => item.BusMessageToTransmit).Union(RxMessages.Where(message => !ReferenceEquals(message.Owner, bus))).ToArray();

            if (foreignMessages.Any())
            {
                foreach (var message in foreignMessages)
                {
                    OffSimMessageForwarder.Submit(new BusControllerMustNotTransceiveForeignMessagesMessage(this.Name, this.Id, message.Name, message.Id));
                }
                result = ConstraintSeverity.Warning;
            }

            // multiple tx-references to the same PDU identifier
            {
                // Tx entries are keyed by PduIdentifier, so two entries that both use identifier 3
                // are non-unique. One PDUIdentifierInvalidMessage is submitted for each item that
                // NonUniqueItems yields.
                UniquenessCheck<uint, ITransmittedBusMessage> additionalPduIdentifierCheck = new UniquenessCheck<uint, ITransmittedBusMessage>(message => message.PduIdentifier);
                additionalPduIdentifierCheck.AppendAll(TxMessages);
                if (additionalPduIdentifierCheck.NonUniqueItems.Any())
                {
                    foreach (var nonUniqueTxMessage in additionalPduIdentifierCheck.NonUniqueItems)
                    {
                        OffSimMessageForwarder.Submit(new PDUIdentifierInvalidMessage(this.Name, this.Id, Convert.ToInt32(nonUniqueTxMessage.PduIdentifier), ObjectModelResources.BusMessageContainerBusController, ObjectModelResources.BusMessageIdentifierTypePDU));
                    }
                    result = ConstraintSeverity.Warning;
                }
            }

            // multiple bus messages of sent by this bus controller
            {
                // The same uniqueness check is keyed by the transmitted IBusMessage. It catches
                // one message added twice through AddTxMessageReference, even under different PDU
                // identifiers.
                UniquenessCheck<IBusMessage, ITransmittedBusMessage> multipleBusMessageCheck = new UniquenessCheck<IBusMessage, ITransmittedBusMessage>(message => message.BusMessageToTransmit);
                multipleBusMessageCheck.AppendAll(TxMessages);
                if (multipleBusMessageCheck.HasNonUniqueItems())
                {
                    foreach (var item in multipleBusMessageCheck.NonUniqueItems)
                    {
                        OffSimMessageForwarder.Submit(new BusMessageTransmittedTwiceMessage(this.Name, item.BusMessageToTransmit.Name));
                    }

                    result = ConstraintSeverity.Warning;
                }
                // The result is Warning if any of the three checks above failed, or null when all
                // pass.
                return result;
            }
        }

        private ConstraintSeverity? ValidateMessageCount()
        {
            ConstraintSeverity? result = null;

            // A controller with zero rx and zero tx messages is rated Tolerable rather than
            // Warning.
            if (RxMessages != null && TxMessages != null &&
                RxMessages.Count + TxMessages.Count == 0)
            {
                OffSimMessageForwarder.Submit(new BusControllerTransceivesNoMessagesMessage(this.Name, this.Id));
                result = ConstraintSeverity.Tolerable;
            }

            return result;
        }

        public void CheckAndRemoveInvalidReferences()
        {
            // A bus belonging to a different simulation system than the one holding this
            // controller's VPU is disconnected, which also clears all messages. Because this reads
            // Owner.Owner, an owning VPU must be set whenever a bus is connected.
            if (ConnectedBus != null)
            {
                ISimulationSystem busControllerOwner = Owner.Owner;
                ISimulationSystem busOwner = ConnectedBus.Owner;
                if (!ReferenceEquals(busOwner, busControllerOwner))
                {
                    this.DisconnectFromBus();
                }
            }

            ((IReferenceHolder)this.RxMessages).CheckAndRemoveInvalidReferences();

            // Rx references are pruned by their collection's own check first. Then each tx entry
            // that is an IReferenceHolder prunes itself, iterating over a snapshot.
            var txMessages = this.TxMessages.OfType<IReferenceHolder>().ToArray();
            foreach (var txMessage in txMessages)
            {
                txMessage.CheckAndRemoveInvalidReferences();
            }
        }

        /// <summary>
        /// The conditions are chained with &amp;&amp; so each step runs only when the previous one
        /// held, which avoids null dereferences. A message is valid when it has an owning bus, that
        /// bus lists the message's Id in BusMessages, and the bus itself passes CheckBusReference.
        /// </summary>
        private bool CheckBusMessageReference(IBusMessage item)
        {
            var returnValue = item != null;
            returnValue = returnValue && item.Owner != null;
            returnValue = returnValue && item.Owner.BusMessages != null;
            returnValue = returnValue && item.Owner.BusMessages.Contains(item.Id);
            returnValue = returnValue && this.CheckBusReference(item.Owner);
            return returnValue;
        }

        /// <summary>
        /// A bus is valid when it has an owning system whose Buses collection contains the bus's
        /// Id.
        /// </summary>
        private bool CheckBusReference(IBus item)
        {
            var returnValue = item != null;
            returnValue = returnValue && item.Owner != null;
            returnValue = returnValue && item.Owner.Buses != null;
            returnValue = returnValue && item.Owner.Buses.Contains(item.Id);
            return returnValue;
        }

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods.", MessageId = "0")]
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Without an owning VPU the notification goes nowhere; ProjectConfiguration, by
            // contrast, marks itself dirty in that case.
            if(Owner != null)
            {
                Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
            }
        }
    }
}
