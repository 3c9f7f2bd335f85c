using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A message on a bus.
    /// </summary>
    internal class BusMessageTopology : TopologyItem, IBusMessageTopology
    {
        #region Constructors

        /// <summary>
        /// Initializes a new message.
        /// </summary>
        /// <param name="name">The name of the message.</param>
        /// <param name="id">The identifier of the message.</param>
        public BusMessageTopology(string name, Guid id)
            : base(name, id)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public uint MessageIdentifier { get; set; }

        /// <inheritdoc />
        public uint MessageLength { get; set; }

        #endregion
    }
}
