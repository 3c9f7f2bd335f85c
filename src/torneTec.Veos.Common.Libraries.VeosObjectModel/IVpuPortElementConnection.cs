using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The connection of a sending element to the elements that receive from it.
    /// </summary>
    public interface IVpuPortElementConnection : ISimulationObject, IValidatableObject, IReferenceHolder
    {
        /// <summary>Gets the sending element.</summary>
        IVpuPortDataElement Source { get; }

        /// <summary>Gets the receiving elements.</summary>
        IReadOnlyReferenceCollection<IVpuPortDataElement> Destinations { get; }

        /// <summary>Gets the initial value of the sending element.</summary>
        double InitialValue { get; }

        /// <summary>Gets the port connection the element connection belongs to.</summary>
        IVpuPortConnection Owner { get; }

        /// <summary>
        /// Sets the sending element to the one of a scalar port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void SetSourcePortReference(IScalarVpuPort vpuPort);

        /// <summary>
        /// Sets the sending element to one of a vectorial port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        /// <param name="elementIndex">The index of the element.</param>
        void SetSourcePortReference(IVectorialVpuPort vpuPort, uint elementIndex);

        /// <summary>
        /// Sets the sending element.
        /// </summary>
        /// <param name="sourceElement">The element.</param>
        void SetSourceElementReference(IVpuPortDataElement sourceElement);

        /// <summary>
        /// Adds the element of a receiving scalar port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void AddDestinationPortReference(IScalarVpuPort vpuPort);

        /// <summary>
        /// Adds a receiving element of a vectorial port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        /// <param name="elementIndex">The index of the element.</param>
        void AddDestinationPortReference(IVectorialVpuPort vpuPort, uint elementIndex);

        /// <summary>
        /// Adds a receiving element.
        /// </summary>
        /// <param name="destinationElement">The element.</param>
        void AddDestinationElementReference(IVpuPortDataElement destinationElement);

        /// <summary>
        /// Removes all receiving elements of a port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void RemoveAllDestinationPortReferences(IVpuPortBase vpuPort);

        /// <summary>
        /// Removes the element of a receiving scalar port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void RemoveDestinationPortReference(IScalarVpuPort vpuPort);

        /// <summary>
        /// Removes a receiving element of a vectorial port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        /// <param name="elementIndex">The index of the element.</param>
        void RemoveDestinationPortReference(IVectorialVpuPort vpuPort, uint elementIndex);
    }
}
