namespace torneTec.Veos.Common.Plugins.DapCodeGenerator
{
    public interface IVpuPortConfiguration
    {
        /// <summary>
        /// Gets the VPU port name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the VPU port array size
        /// </summary>
        uint? ArraySize { get; }
    }
}
