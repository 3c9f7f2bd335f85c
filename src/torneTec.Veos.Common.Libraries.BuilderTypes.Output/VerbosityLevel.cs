namespace torneTec.Veos.Common.Libraries.BuilderTypes.Output
{
    /// <summary>
    /// How much output the builder shows or logs.
    /// </summary>
    public enum VerbosityLevel
    {
        /// <summary>No output.</summary>
        Silent,

        /// <summary>The output lines and messages.</summary>
        Normal,
    }
}
