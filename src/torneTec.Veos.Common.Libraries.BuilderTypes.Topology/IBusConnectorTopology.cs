namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// The connection of a VPU's bus controller to a bus.
    /// </summary>
    public interface IBusConnectorTopology : ITopologyItem
    {
        /// <summary>Gets the protocol of the connector.</summary>
        BusTopologyProtocol Protocol { get; }

        /// <summary>Gets or sets the bus the connector is connected to.</summary>
        IBusTopology ConnectedBus { get; set; }

        /// <summary>Gets or sets the identifier of the controller in the VPU.</summary>
        uint ControllerId { get; set; }

        /// <summary>Gets the bus messages the VPU receives through the connector.</summary>
        ITopologyItemCollection<IBusMessageTopology> ReceivedMessages { get; }

        /// <summary>Gets the bus messages the VPU transmits through the connector.</summary>
        ITopologyItemCollection<ITransmittedBusMessageTopology> TransmittedMessages { get; }
    }
}
