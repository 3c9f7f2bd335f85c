/*
 * Bus controller's entry for one bus message to transmit, named after that message and carrying a
 * PDU identifier. The message is held through a reference checked by CheckBusMessageReference,
 * which walks from the message to its bus and from the bus to its owner.
 * CheckAndRemoveInvalidReferences asks the owning controller to drop this entry once that chain
 * breaks.
 */
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using System.Drawing;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using System.Linq;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
  internal class TransmittedBusMessage : NamedSimulationObject, ITransmittedBusMessage
  {
    private SimulationObjectReference<IBusMessage> busMessageReference;

    [ValidationAttribute(Constraints.NotNullOrEmpty)]
    public IBusMessage BusMessageToTransmit
    {
      get
      {
        // A failed check yields null rather than the stale message.
        return busMessageReference.IsReferenceValid() ? busMessageReference.Reference : null;
      }
      private set
      {
        busMessageReference.Reference = value;
      }
    }

    public uint PduIdentifier { get; set; }

    [ValidationAttribute(Constraints.NotNull)]
    public IBusController Owner { get; private set; }

    public Image TypeIcon
    {
      get
      {
        return Properties.ObjectModelResources.BusMessage;
      }
    }

    public TransmittedBusMessage(IBusController owner, IBusMessage messageToTransmit)
    {
      this.Owner = owner;
      busMessageReference = new SimulationObjectReference<IBusMessage>(CheckBusMessageReference, messageToTransmit);
      // messageToTransmit must not be null, since its Name is read to name this entry.
      this.Name = messageToTransmit.Name;
    }

    public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      if (Owner != null)
      {
        Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
      }
    }

    public void CheckAndRemoveInvalidReferences()
    {
      // Both the stored reference's own validity and a fresh check of the current message lead to
      // the same removal; the return avoids asking the owner twice.
      if (!busMessageReference.IsReferenceValid())
      {
        this.Owner.RemoveTxMessageReference(this);
        return;
      }

      if (!CheckBusMessageReference(this.BusMessageToTransmit))
      {
        this.Owner.RemoveTxMessageReference(this);
      }
    }

    private bool CheckBusMessageReference(IBusMessage item)
    {
      var valid = item != null;
      valid = valid && item.Owner != null;
      valid = valid && item.Owner.BusMessages != null;
      valid = valid && item.Owner.BusMessages.Contains(item.Id);
      // e.g. a message still listed on its bus is rejected if that bus is no longer in its owner's
      // Buses.
      valid = valid && CheckBusReference(item.Owner);
      return valid;
    }

    private bool CheckBusReference(IBus item)
    {
      var valid = item != null;
      valid = valid && item.Owner != null;
      valid = valid && item.Owner.Buses != null;
      valid = valid && item.Owner.Buses.Contains(item.Id);
      return valid;
    }
  }
}
