using System.Linq;
using torneTec.Veos.Common.Components.SystemBuilder.ET;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.VeosObjectModel;
using VpuPortDirection = torneTec.Veos.Common.Libraries.VeosObjectModel.VpuPortDirection;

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
        /// <exception cref="SystemBuilderException">A bus is not a CAN bus, the only kind a simulation system has.</exception>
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
        /// Gives the VPU a port: a scalar or vectorial one with its initial values, direction, access index and
        /// description.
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
            if (connector.Protocol != BusTopologyProtocol.CAN)
            {
                throw new SystemBuilderException(string.Format("The bus controller {0} of VPU {1} is a {2} controller: a simulation system has CAN buses only.", connector.Name, vpu.Name, connector.Protocol));
            }

            IBus bus = connector.ConnectedBus == null ? null : GetBus(connector.ConnectedBus, vpu.Owner);

            IBusController controller = vpu.AddNewBusController(connector.Id, BusProtocolType.CAN);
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
            if (busTopology.Protocol != BusTopologyProtocol.CAN)
            {
                throw new SystemBuilderException(string.Format("The bus {0} is a {1} bus: a simulation system has CAN buses only.", busTopology.Name, busTopology.Protocol));
            }

            IBus bus = system.Buses.FirstOrDefault(item => item.Name == busTopology.Name);
            if (bus == null)
            {
                bus = system.AddNewBus(busTopology.Id, BusProtocolType.CAN);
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

        #endregion
    }
}
