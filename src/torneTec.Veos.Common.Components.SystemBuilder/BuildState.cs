namespace torneTec.Veos.Common.Components.SystemBuilder
{
    /// <summary>
    /// The outcome of building a simulation system.
    /// </summary>
    public enum BuildState
    {
        /// <summary>The simulation system was built.</summary>
        Successful,

        /// <summary>The simulation system was built, but errors were reported on the way.</summary>
        SuccessfulWithErrors,

        /// <summary>The simulation system could not be built.</summary>
        Failed,
    }
}
