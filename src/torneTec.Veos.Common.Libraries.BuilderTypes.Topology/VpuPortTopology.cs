using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A port of a VPU.
    /// </summary>
    internal class VpuPortTopology : TopologyItem, IVpuPortTopology
    {
        #region Constructors

        /// <summary>
        /// Initializes a new port.
        /// </summary>
        /// <param name="name">The name of the port.</param>
        /// <param name="id">The identifier of the port.</param>
        public VpuPortTopology(string name, Guid id)
            : base(name, id)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public VpuPortTransmissionFunction TransmissionFunction { get; set; }

        /// <inheritdoc />
        public bool CanReceive { get; set; }

        /// <inheritdoc />
        public bool CanSend { get; set; }

        /// <inheritdoc />
        public uint InternalAccessIndex { get; set; }

        /// <inheritdoc />
        public bool HasScalarDataType { get; set; }

        /// <inheritdoc />
        public uint ArraySize { get; set; }

        /// <inheritdoc />
        public double[] InitialValue { get; set; }

        /// <inheritdoc />
        public string Description { get; set; }

        /// <inheritdoc />
        public string Origin { get; set; }

        /// <inheritdoc />
        public string Unit { get; set; }

        #endregion
    }
}
