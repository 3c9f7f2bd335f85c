using System;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A VPU of a simulation system; it starts without services, ports and bus connectors.
    /// </summary>
    internal class VpuTopology : TopologyItem, IVpuTopology
    {
        #region Constructors

        /// <summary>
        /// Initializes a new VPU.
        /// </summary>
        /// <param name="name">The name of the VPU.</param>
        /// <param name="id">The identifier of the VPU.</param>
        /// <param name="owner">The simulation system the VPU belongs to.</param>
        public VpuTopology(string name, Guid id, ISimulationSystemTopology owner)
            : base(name, id)
        {
            this.Owner = owner;
            this.Ports = new TopologyItemCollection<IVpuPortTopology>((portName, portId) => new VpuPortTopology(portName, portId));
            this.Connectors = new ProtocolTopologyItemCollection<IBusConnectorTopology>(
                (connectorName, connectorId, protocol) => new BusConnectorTopology(connectorName, connectorId, protocol));
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public ISimulationSystemTopology Owner { get; private set; }

        /// <inheritdoc />
        public ITopologyItemCollection<IVpuPortTopology> Ports { get; private set; }

        /// <inheritdoc />
        public IProtocolTopologyItemCollection<IBusConnectorTopology> Connectors { get; private set; }

        /// <inheritdoc />
        public bool DebugServiceAvailable { get; set; }

        /// <inheritdoc />
        public bool MessageServiceAvailable { get; set; }

        /// <inheritdoc />
        public uint MessageBufferSize { get; set; }

        /// <inheritdoc />
        public bool OperatingSystemAvailable { get; set; }

        /// <inheritdoc />
        public bool XcpBackendServiceAvailable { get; set; }

        /// <inheritdoc />
        public bool SimulationAbstractionMcalAvailable { get; set; }

        /// <inheritdoc />
        public bool SimulationAbstractionMessageInterfaceAvailable { get; set; }

        /// <inheritdoc />
        public bool TornetecDataAcquisitionServiceAvailable { get; set; }

        /// <inheritdoc />
        public bool TornetecMotionServiceAvailable { get; set; }

        /// <inheritdoc />
        public bool TornetecRealtimeTestingServiceAvailable { get; set; }

        /// <inheritdoc />
        public PilCommunicationBaudRate? CommunicationBaudRate { get; set; }

        #endregion
    }
}
