namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    /// <summary>
    /// Represents needed information about a VPU port
    /// </summary>
    public interface ISmiHandlerVpuPort
    {
        /// <summary>
        /// Gets the name of the port
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the direction of the port (IN/OUT)
        /// </summary>
        VpuPortDirection Direction { get; }

        /// <summary>
        /// Gets the initial values of the port
        /// </summary>
        double[] InitValues { get; }
    }
}
