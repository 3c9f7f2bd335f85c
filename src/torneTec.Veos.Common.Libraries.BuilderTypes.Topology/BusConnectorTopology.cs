using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// The connection of a VPU's bus controller to a bus.
    /// </summary>
    internal class BusConnectorTopology : TopologyItem, IBusConnectorTopology
    {
        #region Constructors

        /// <summary>
        /// Initializes a new connector.
        /// </summary>
        /// <param name="name">The name of the connector (the controller's name).</param>
        /// <param name="id">The identifier of the connector.</param>
        /// <param name="protocol">The protocol of the connector.</param>
        public BusConnectorTopology(string name, Guid id, BusTopologyProtocol protocol)
            : base(name, id)
        {
            this.Protocol = protocol;
            this.ReceivedMessages = new TopologyItemCollection<IBusMessageTopology>((messageName, messageId) => new BusMessageTopology(messageName, messageId));
            this.TransmittedMessages = new TopologyItemCollection<ITransmittedBusMessageTopology>((messageName, messageId) => new TransmittedBusMessageTopology(messageName, messageId));
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public BusTopologyProtocol Protocol { get; private set; }

        /// <inheritdoc />
        public IBusTopology ConnectedBus { get; set; }

        /// <inheritdoc />
        public uint ControllerId { get; set; }

        /// <inheritdoc />
        public ITopologyItemCollection<IBusMessageTopology> ReceivedMessages { get; private set; }

        /// <inheritdoc />
        public ITopologyItemCollection<ITransmittedBusMessageTopology> TransmittedMessages { get; private set; }

        #endregion
    }
}
