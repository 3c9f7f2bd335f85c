using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// A bus message a VPU transmits through a bus connector.
    /// </summary>
    public interface ITransmittedBusMessageTopology : ITopologyItem
    {
        /// <summary>Gets or sets the identifier (<see cref="ITopologyItem.Id"/>) of the bus message transmitted.</summary>
        Guid ReferencedBusMessageIdentifier { get; set; }

        /// <summary>Gets or sets the identifier of the protocol data unit in the VPU.</summary>
        uint ProtocolDataUnitIdentifier { get; set; }
    }
}
