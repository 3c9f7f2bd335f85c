using System.Drawing;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A bus controller of a VPU: the messages it receives and transmits on the bus it is connected to.
    /// </summary>
    public interface IBusController : INamedSimulationObject, IValidatableObject, IReferenceHolder
    {
        /// <summary>Gets the bus the controller is connected to, or null.</summary>
        IBus ConnectedBus { get; }

        /// <summary>Gets or sets the id of the controller.</summary>
        uint ControllerId { get; set; }

        /// <summary>Gets the messages the controller receives.</summary>
        IReadOnlyReferenceCollection<IBusMessage> RxMessages { get; }

        /// <summary>Gets the messages the controller transmits.</summary>
        IReadOnlyElementCollection<ITransmittedBusMessage> TxMessages { get; }

        /// <summary>Gets the VPU the controller belongs to.</summary>
        IVpu Owner { get; }

        /// <summary>Gets the icon of the controller.</summary>
        Image TypeIcon { get; }

        /// <summary>Gets the protocol of the controller.</summary>
        BusProtocolType ControllerType { get; }

        /// <summary>
        /// Connects the controller to a bus, dropping its messages.
        /// </summary>
        /// <param name="bus">The bus.</param>
        void ConnectToBus(IBus bus);

        /// <summary>
        /// Disconnects the controller from its bus.
        /// </summary>
        void DisconnectFromBus();

        /// <summary>
        /// Adds a message the controller receives.
        /// </summary>
        /// <param name="busMessage">The message.</param>
        void AddRxMessageReference(IBusMessage busMessage);

        /// <summary>
        /// Removes a message the controller receives.
        /// </summary>
        /// <param name="busMessage">The message.</param>
        void RemoveRxMessageReference(IBusMessage busMessage);

        /// <summary>
        /// Adds a message the controller transmits.
        /// </summary>
        /// <param name="busMessage">The message.</param>
        /// <param name="txPduIdentifier">The PDU identifier it is transmitted with.</param>
        void AddTxMessageReference(IBusMessage busMessage, uint txPduIdentifier);

        /// <summary>
        /// Removes a message the controller transmits.
        /// </summary>
        /// <param name="busMessage">The transmitted message.</param>
        void RemoveTxMessageReference(ITransmittedBusMessage busMessage);
    }
}
