using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A bus of the simulation system.
    /// </summary>
    internal class BusTopology : TopologyItem, IBusTopology
    {
        #region Constructors

        /// <summary>
        /// Initializes a new bus.
        /// </summary>
        /// <param name="name">The name of the bus.</param>
        /// <param name="id">The identifier of the bus.</param>
        /// <param name="protocol">The protocol of the bus.</param>
        public BusTopology(string name, Guid id, BusTopologyProtocol protocol)
            : base(name, id)
        {
            this.Protocol = protocol;
            this.Messages = new TopologyItemCollection<IBusMessageTopology>((messageName, messageId) => new BusMessageTopology(messageName, messageId));
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public BusTopologyProtocol Protocol { get; private set; }

        /// <inheritdoc />
        public uint BusSpeed { get; set; }

        /// <inheritdoc />
        public ITopologyItemCollection<IBusMessageTopology> Messages { get; private set; }

        #endregion
    }
}
