namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// The state of the build manager.
    /// </summary>
    public enum BuildState
    {
        /// <summary>No build runs; a build can be started.</summary>
        NotRunning,

        /// <summary>A build runs.</summary>
        Busy,

        /// <summary>The build has finished.</summary>
        Finished,

        /// <summary>The build has finished; its code size information is being analysed.</summary>
        Analyzing,
    }
}
