using System.Linq;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.VeosObjectModel;
using VpuPortDirection = torneTec.Veos.Common.Libraries.VeosObjectModel.VpuPortDirection;
using VpuPortTransmissionFunction = torneTec.Veos.Common.Libraries.VeosObjectModel.VpuPortTransmissionFunction;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// Carries what the frame code generators reported into the VPU topology over into the simulation system's VPU:
    /// the services of its target software, its ports, and its bus controllers with the buses and messages they use.
    /// </summary>
    internal static class VpuTopologyTransfer
    {
        #region Public Methods

        /// <summary>
        /// Gives the VPU the services, ports and bus controllers of its topology.
        /// </summary>
        /// <param name="topology">The VPU's topology, which the frame code generators updated.</param>
        /// <param name="vpu">The VPU.</param>
        /// <exception cref="SystemBuilderException">A bus controller or bus has no protocol.</exception>
        public static void Transfer(IVpuTopology topology, IVpu vpu)
        {
            ITargetSoftwareConfiguration configuration = vpu.TargetSoftware.Configuration;
            configuration.HasDebugService = topology.DebugServiceAvailable;
            configuration.HasMessageService = topology.MessageServiceAvailable;
            configuration.HasOperatingSystem = topology.OperatingSystemAvailable;
            configuration.HasSimulatorAbstraction = topology.SimulationAbstractionMcalAvailable || topology.SimulationAbstractionMessageInterfaceAvailable;
            configuration.SmartFeatureManagerConfiguration.HasDsDaq = topology.TornetecDataAcquisitionServiceAvailable;
            configuration.SmartFeatureManagerConfiguration.HasMotionService = topology.TornetecMotionServiceAvailable;
            configuration.SmartFeatureManagerConfiguration.HasRealTimeTesting = topology.TornetecRealtimeTestingServiceAvailable;
            configuration.HasSmartFeatureManagers = topology.TornetecDataAcquisitionServiceAvailable || topology.TornetecMotionServiceAvailable || topology.TornetecRealtimeTestingServiceAvailable;

            foreach (IVpuPortTopology port in topology.Ports)
            {
                AddPort(port, vpu);
            }

            foreach (IBusConnectorTopology connector in topology.Connectors)
            {
                AddBusController(connector, vpu);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gives the VPU a port: a scalar or vectorial one with its initial values, direction, access index, transmission
        /// function and description.
        /// </summary>
        private static void AddPort(IVpuPortTopology port, IVpu vpu)
        {
            double[] initialValues = port.InitialValue ?? new double[0];
            IVpuPortBase vpuPort;
            if (port.HasScalarDataType)
            {
                IScalarVpuPort scalarPort = vpu.AddNewScalarVpuPort(port.Id);
                scalarPort.Element.InitialValue = initialValues.FirstOrDefault();
                vpuPort = scalarPort;
            }
            else
            {
                IVectorialVpuPort vectorialPort = vpu.AddNewVectorialVpuPort(port.Id);
                vectorialPort.ArraySize = port.ArraySize;
                for (int i = 0; i < port.ArraySize && i < initialValues.Length; i++)
                {
                    vectorialPort.Elements[i].InitialValue = initialValues[i];
                }

                vpuPort = vectorialPort;
            }

            vpuPort.Name = port.Name;
            vpuPort.Direction = port.CanReceive && port.CanSend ? VpuPortDirection.InOut : port.CanReceive ? VpuPortDirection.In : VpuPortDirection.Out;
            vpuPort.AccessIndex = port.InternalAccessIndex;
            vpuPort.TransmissionFunction = (VpuPortTransmissionFunction)port.TransmissionFunction;
            vpuPort.Unit = port.Unit;
            vpuPort.Description = port.Description;
            vpuPort.Origin = port.Origin;
        }

        /// <summary>
        /// Gives the VPU a bus controller connected to its bus (which the simulation system gets if it has no bus of
        /// that name yet), with the messages it receives and transmits.
        /// </summary>
        private static void AddBusController(IBusConnectorTopology connector, IVpu vpu)
        {
            BusProtocolType protocol = GetProtocol(connector.Protocol, "bus controller " + connector.Name + " of VPU " + vpu.Name);
            IBus bus = connector.ConnectedBus == null ? null : GetBus(connector.ConnectedBus, vpu.Owner);

            IBusController controller = vpu.AddNewBusController(connector.Id, protocol);
            controller.Name = connector.Name;
            controller.ControllerId = connector.ControllerId;
            if (bus == null)
            {
                return;
            }

            controller.ConnectToBus(bus);
            bus.AddBusControllerReference(controller);
            foreach (IBusMessageTopology message in connector.ReceivedMessages)
            {
                controller.AddRxMessageReference(bus.BusMessages.Single(busMessage => busMessage.Name == message.Name));
            }

            foreach (ITransmittedBusMessageTopology message in connector.TransmittedMessages)
            {
                IBusMessageTopology transmitted = connector.ConnectedBus.Messages.Single(busMessage => busMessage.Id == message.ReferencedBusMessageIdentifier);
                controller.AddTxMessageReference(bus.BusMessages.Single(busMessage => busMessage.Name == transmitted.Name), message.ProtocolDataUnitIdentifier);
            }
        }

        /// <summary>
        /// Gets the simulation system's bus of a bus of the topology, which it gets with its speed and messages if it
        /// has none of that name yet.
        /// </summary>
        private static IBus GetBus(IBusTopology busTopology, ISimulationSystem system)
        {
            BusProtocolType protocol = GetProtocol(busTopology.Protocol, "bus " + busTopology.Name);
            IBus bus = system.Buses.FirstOrDefault(item => item.Name == busTopology.Name);
            if (bus == null)
            {
                bus = system.AddNewBus(busTopology.Id, protocol);
                bus.Name = busTopology.Name;
                bus.BitsPerSecond = busTopology.BusSpeed;
            }

            foreach (IBusMessageTopology message in busTopology.Messages.Where(message => !bus.BusMessages.Any(busMessage => busMessage.Name == message.Name)))
            {
                IBusMessage busMessage = bus.AddNewBusMessage(message.Id);
                busMessage.Name = message.Name;
                busMessage.FrameIdentifier = message.MessageIdentifier;
                busMessage.LengthInBit = message.MessageLength;
            }

            return bus;
        }

        /// <summary>
        /// Gets the protocol of a bus or bus controller of the simulation system for the one of the topology.
        /// </summary>
        /// <param name="protocol">The protocol in the topology.</param>
        /// <param name="item">The bus or bus controller, as the exception names it.</param>
        /// <exception cref="SystemBuilderException">The topology gives no protocol.</exception>
        private static BusProtocolType GetProtocol(BusTopologyProtocol protocol, string item)
        {
            switch (protocol)
            {
                case BusTopologyProtocol.CAN:
                    return BusProtocolType.CAN;
                case BusTopologyProtocol.FlexRay:
                    return BusProtocolType.FlexRay;
                default:
                    throw new SystemBuilderException(string.Format("The {0} has no protocol.", item));
            }
        }

        #endregion
    }
}
