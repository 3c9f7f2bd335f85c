using System;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A simulation system: its VPUs, the connections of their ports, its buses and its project configuration.
    /// </summary>
    public interface ISimulationSystem : IRootObject, IValidatableObject
    {
        /// <summary>Raised when anything in the simulation system changed.</summary>
        event Action<object, PropertyChangedEventArgs> SimulationPropertyChanged;

        /// <summary>Raised when a VPU port connection changed.</summary>
        event Action<object, PropertyChangedEventArgs> ConnectionStateChanged;

        /// <summary>Gets the meta information of the simulation system.</summary>
        IMetaDataInfo MetaData { get; }

        /// <summary>Gets the file the simulation system is described in.</summary>
        IFileReference MetaDataFile { get; }

        /// <summary>Gets the project configuration.</summary>
        IProjectConfiguration ProjectConfiguration { get; }

        /// <summary>Gets the VPUs.</summary>
        IReadOnlyElementCollection<IVpu> Vpus { get; }

        /// <summary>Gets the connections of the VPU ports.</summary>
        IReadOnlyElementCollection<IVpuPortConnection> VpuPortConnections { get; }

        /// <summary>Gets the buses.</summary>
        IReadOnlyElementCollection<IBus> Buses { get; }

        /// <summary>Gets whether a property of the model has been changed.</summary>
        bool IsPropertyChanged { get; }

        /// <summary>
        /// Adds a new VPU.
        /// </summary>
        /// <param name="guid">The id of the VPU.</param>
        /// <returns>The VPU.</returns>
        IVpu AddNewVpu(Guid guid);

        /// <summary>
        /// Adds an existing VPU.
        /// </summary>
        /// <param name="vpu">The VPU.</param>
        void AddVpu(IVpu vpu);

        /// <summary>
        /// Removes a VPU.
        /// </summary>
        /// <param name="vpu">The VPU.</param>
        void RemoveVpu(IVpu vpu);

        /// <summary>
        /// Adds a new bus.
        /// </summary>
        /// <param name="busId">The id of the bus.</param>
        /// <param name="protocolType">The protocol of the bus.</param>
        /// <returns>The bus.</returns>
        IBus AddNewBus(Guid busId, BusProtocolType protocolType);

        /// <summary>
        /// Adds an existing bus.
        /// </summary>
        /// <param name="bus">The bus.</param>
        void AddBus(IBus bus);

        /// <summary>
        /// Removes a bus.
        /// </summary>
        /// <param name="bus">The bus.</param>
        void RemoveBus(IBus bus);

        /// <summary>
        /// Adds a new connection from a VPU port.
        /// </summary>
        /// <param name="sourcePort">The sending port.</param>
        /// <returns>The connection.</returns>
        IVpuPortConnection AddNewVpuPortConnection(IVpuPortBase sourcePort);

        /// <summary>
        /// Adds a new connection from an element of a vectorial VPU port.
        /// </summary>
        /// <param name="sourcePort">The sending port.</param>
        /// <param name="elementIndex">The index of the sending element.</param>
        /// <returns>The connection.</returns>
        IVpuPortConnection AddNewVpuPortConnection(IVectorialVpuPort sourcePort, uint elementIndex);

        /// <summary>
        /// Adds an existing connection.
        /// </summary>
        /// <param name="vpuPortConnection">The connection.</param>
        void AddVpuPortConnection(IVpuPortConnection vpuPortConnection);

        /// <summary>
        /// Removes a connection.
        /// </summary>
        /// <param name="vpuPortConnection">The connection.</param>
        void RemoveVpuPortConnection(IVpuPortConnection vpuPortConnection);

        /// <summary>
        /// Connects each unconnected input port to the output port of the same name.
        /// </summary>
        /// <returns>The number of connections made.</returns>
        int ConnectUnconnectedPortsByName();
    }
}
