using System;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Topology
{
    /// <summary>
    /// An element of the simulation system's topology: a VPU, a port, a bus, a message or a bus connector.
    /// </summary>
    public interface ITopologyItem
    {
        /// <summary>Gets the name of the item, unique in its collection.</summary>
        string Name { get; }

        /// <summary>Gets the identifier of the item.</summary>
        Guid Id { get; }
    }
}
