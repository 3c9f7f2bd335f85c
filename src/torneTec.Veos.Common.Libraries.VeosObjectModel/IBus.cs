using System;
using System.Drawing;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A bus of a simulation system: its messages and the controllers connected to it.
    /// </summary>
    public interface IBus : INamedSimulationObject, IValidatableObject, IReferenceHolder
    {
        /// <summary>Gets the simulation system the bus belongs to.</summary>
        ISimulationSystem Owner { get; }

        /// <summary>Gets or sets the protocol of the bus.</summary>
        BusProtocolType ProtocolType { get; set; }

        /// <summary>Gets or sets the baud rate of the bus.</summary>
        uint BitsPerSecond { get; set; }

        /// <summary>Gets the messages of the bus.</summary>
        IReadOnlyElementCollection<IBusMessage> BusMessages { get; }

        /// <summary>Gets the controllers connected to the bus.</summary>
        IReadOnlyReferenceCollection<IBusController> BusControllers { get; }

        /// <summary>Gets the icon of the bus.</summary>
        Image TypeIcon { get; }

        /// <summary>
        /// Adds a new message.
        /// </summary>
        /// <param name="id">The id of the message.</param>
        /// <returns>The message.</returns>
        IBusMessage AddNewBusMessage(Guid id);

        /// <summary>
        /// Adds an existing message.
        /// </summary>
        /// <param name="busMessage">The message.</param>
        void AddBusMessage(IBusMessage busMessage);

        /// <summary>
        /// Removes a message.
        /// </summary>
        /// <param name="busMessage">The message.</param>
        void RemoveBusMessage(IBusMessage busMessage);

        /// <summary>
        /// Adds a reference to a controller connected to the bus.
        /// </summary>
        /// <param name="busController">The controller.</param>
        void AddBusControllerReference(IBusController busController);

        /// <summary>
        /// Removes the reference to a controller.
        /// </summary>
        /// <param name="busController">The controller.</param>
        void RemoveBusControllerReference(IBusController busController);
    }
}
