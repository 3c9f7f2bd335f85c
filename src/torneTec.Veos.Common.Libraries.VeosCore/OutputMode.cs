namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// The kind of an output line of the simulator.
    /// </summary>
    public enum OutputMode
    {
        /// <summary>A detailed (diagnostic) line.</summary>
        Detailed,

        /// <summary>An error.</summary>
        Error,

        /// <summary>An internal error.</summary>
        InternalErrors,
    }
}
