namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// The topology of a simulation system, to be filled by the frame code generators: add a VPU with
    /// <c>Vpus.AddNewItem(name, id)</c> and hand it to the code generation jobs' <c>UpdateMetaModel</c>.
    /// </summary>
    public class SimulationSystemTopology : ISimulationSystemTopology
    {
        #region Constructors

        /// <summary>
        /// Initializes a new, empty simulation system.
        /// </summary>
        public SimulationSystemTopology()
        {
            this.Vpus = new TopologyItemCollection<IVpuTopology>((name, id) => new VpuTopology(name, id, this));
            this.Buses = new ProtocolTopologyItemCollection<IBusTopology>((name, id, protocol) => new BusTopology(name, id, protocol));
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public ITopologyItemCollection<IVpuTopology> Vpus { get; private set; }

        /// <inheritdoc />
        public IProtocolTopologyItemCollection<IBusTopology> Buses { get; private set; }

        #endregion
    }
}
