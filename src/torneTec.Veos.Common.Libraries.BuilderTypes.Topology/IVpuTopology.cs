using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// What the simulation system needs to know of a VPU: the services its frame provides, its ports and its bus
    /// connectors. The frame code generators fill it.
    /// </summary>
    public interface IVpuTopology : ITopologyItem
    {
        /// <summary>Gets the simulation system the VPU belongs to.</summary>
        ISimulationSystemTopology Owner { get; }

        /// <summary>Gets the ports of the VPU.</summary>
        ITopologyItemCollection<IVpuPortTopology> Ports { get; }

        /// <summary>Gets the bus connectors of the VPU.</summary>
        IProtocolTopologyItemCollection<IBusConnectorTopology> Connectors { get; }

        /// <summary>Gets or sets whether the debug service is available.</summary>
        bool DebugServiceAvailable { get; set; }

        /// <summary>Gets or sets whether the message service is available.</summary>
        bool MessageServiceAvailable { get; set; }

        /// <summary>Gets or sets the size of the message buffer in bytes.</summary>
        uint MessageBufferSize { get; set; }

        /// <summary>Gets or sets whether an operating system is available.</summary>
        bool OperatingSystemAvailable { get; set; }

        /// <summary>Gets or sets whether the XCP back-end service is available.</summary>
        bool XcpBackendServiceAvailable { get; set; }

        /// <summary>Gets or sets whether the MCAL of the simulation abstraction is available.</summary>
        bool SimulationAbstractionMcalAvailable { get; set; }

        /// <summary>Gets or sets whether the message interface of the simulation abstraction is available.</summary>
        bool SimulationAbstractionMessageInterfaceAvailable { get; set; }

        /// <summary>Gets or sets whether the data acquisition service is available.</summary>
        bool TornetecDataAcquisitionServiceAvailable { get; set; }

        /// <summary>Gets or sets whether the motion service is available.</summary>
        bool TornetecMotionServiceAvailable { get; set; }

        /// <summary>Gets or sets whether the real-time testing service is available.</summary>
        bool TornetecRealtimeTestingServiceAvailable { get; set; }

        /// <summary>Gets or sets the baud rate of the serial connection to a processor-in-the-loop board; null for none.</summary>
        PilCommunicationBaudRate? CommunicationBaudRate { get; set; }
    }
}
