namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// The kinds of target platform.
    /// </summary>
    public enum PlatformType
    {
        /// <summary>The simulation platform of the VPU.</summary>
        Sslim
    }
}
