namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// The result of a build.
    /// </summary>
    public enum BuildResultState
    {
        /// <summary>No build has run.</summary>
        NoResult,

        /// <summary>The build succeeded.</summary>
        Successful,

        /// <summary>The build succeeded (the target builder's spelling of <see cref="Successful"/>).</summary>
        OK = Successful,

        /// <summary>The build failed.</summary>
        Failed,

        /// <summary>The build was stopped.</summary>
        Stopped,
    }
}
