using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A bus message a VPU transmits through a bus connector.
    /// </summary>
    internal class TransmittedBusMessageTopology : TopologyItem, ITransmittedBusMessageTopology
    {
        #region Constructors

        /// <summary>
        /// Initializes a new transmitted message.
        /// </summary>
        /// <param name="name">The name of the message.</param>
        /// <param name="id">The identifier of the transmission.</param>
        public TransmittedBusMessageTopology(string name, Guid id)
            : base(name, id)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public Guid ReferencedBusMessageIdentifier { get; set; }

        /// <inheritdoc />
        public uint ProtocolDataUnitIdentifier { get; set; }

        #endregion
    }
}
