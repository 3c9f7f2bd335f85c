using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The connection of a sending VPU port to the ports that receive from it.
    /// </summary>
    public interface IVpuPortConnection : ISimulationObject, IValidatableObject, IReferenceHolder
    {
        /// <summary>Gets the sending port.</summary>
        IVpuPortBase SourcePort { get; }

        /// <summary>Gets the connections of the sending port's elements.</summary>
        IReadOnlyElementCollection<IVpuPortElementConnection> SourceElements { get; }

        /// <summary>Gets the receiving ports.</summary>
        IVpuPortBase[] DestinationPorts { get; }

        /// <summary>Gets the simulation system the connection belongs to.</summary>
        ISimulationSystem Owner { get; }

        /// <summary>
        /// Sets the sending port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void SetSourcePortReference(IVpuPortBase vpuPort);

        /// <summary>
        /// Sets the sending element of a vectorial port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        /// <param name="elementIndex">The index of the element.</param>
        void SetSourcePortReference(IVectorialVpuPort vpuPort, uint elementIndex);

        /// <summary>
        /// Connects a receiving port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void ConnectToVpuPort(IVpuPortBase vpuPort);

        /// <summary>
        /// Connects a receiving scalar port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void ConnectToVpuPort(IScalarVpuPort vpuPort);

        /// <summary>
        /// Connects a receiving element of a vectorial port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        /// <param name="elementIndex">The index of the element.</param>
        void ConnectToVpuPort(IVectorialVpuPort vpuPort, uint elementIndex);

        /// <summary>
        /// Connects a receiving element.
        /// </summary>
        /// <param name="elementToConnectTo">The element.</param>
        void ConnectToVpuPort(IVpuPortDataElement elementToConnectTo);

        /// <summary>
        /// Connects the elements of a receiving vectorial port.
        /// </summary>
        /// <param name="vectorialVpuPort">The port.</param>
        /// <returns>The number of elements connected.</returns>
        uint ConnectToVectorialVpuPort(IVectorialVpuPort vectorialVpuPort);

        /// <summary>
        /// Disconnects a receiving port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void DisconnectFromVpuPort(IVpuPortBase vpuPort);

        /// <summary>
        /// Disconnects a receiving element of a vectorial port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        /// <param name="elementIndex">The index of the element.</param>
        void DisconnectFromVpuPort(IVectorialVpuPort vpuPort, uint elementIndex);
    }
}
