namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A bus of the simulation system.
    /// </summary>
    public interface IBusTopology : ITopologyItem
    {
        /// <summary>Gets the protocol of the bus.</summary>
        BusTopologyProtocol Protocol { get; }

        /// <summary>Gets or sets the speed of the bus in bit/s.</summary>
        uint BusSpeed { get; set; }

        /// <summary>Gets the messages sent on the bus.</summary>
        ITopologyItemCollection<IBusMessageTopology> Messages { get; }
    }
}
