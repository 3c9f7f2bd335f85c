using System.Drawing;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A message a bus controller transmits, with its PDU identifier.
    /// </summary>
    public interface ITransmittedBusMessage : INamedSimulationObject, IReferenceHolder
    {
        /// <summary>Gets the message transmitted, or null if it is no longer on the bus.</summary>
        IBusMessage BusMessageToTransmit { get; }

        /// <summary>Gets or sets the PDU identifier.</summary>
        uint PduIdentifier { get; set; }

        /// <summary>Gets the controller that transmits the message.</summary>
        IBusController Owner { get; }

        /// <summary>Gets the icon of the message.</summary>
        Image TypeIcon { get; }
    }
}
