namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// The kind of platform code is generated and built for.
    /// </summary>
    public enum PlatformType
    {
        /// <summary>The simulation platform: a VPU built with a configuration of the Target Simulation Module.</summary>
        Sslim,
    }
}
