using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// A code generator of the VPU frame, which also describes what its module adds to the VPU topology.
    /// </summary>
    public interface IFrameCodeGenerator : ICodeGenerator
    {
        /// <summary>
        /// Enters the services, ports and bus connections of the module into a VPU topology.
        /// </summary>
        /// <param name="vpuTopology">The topology of the VPU.</param>
        /// <returns>Whether the topology was updated.</returns>
        bool UpdateVpuTopology(IVpuTopology vpuTopology);
    }
}
