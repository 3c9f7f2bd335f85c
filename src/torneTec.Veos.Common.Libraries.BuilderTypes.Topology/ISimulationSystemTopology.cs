namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// The topology of a simulation system: its VPUs and the buses connecting them.
    /// </summary>
    public interface ISimulationSystemTopology
    {
        /// <summary>Gets the VPUs of the system.</summary>
        ITopologyItemCollection<IVpuTopology> Vpus { get; }

        /// <summary>Gets the buses of the system.</summary>
        IProtocolTopologyItemCollection<IBusTopology> Buses { get; }
    }
}
