namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// Reads the configurations of the Target Simulation Module.
    /// </summary>
    public interface ITsmConfigurationReader
    {
        /// <summary>
        /// Gets the configuration with the given identifier.
        /// </summary>
        /// <param name="tsmIdentifier">The identifier, "&lt;board&gt;_&lt;compiler&gt;".</param>
        /// <param name="reportError">Whether a missing configuration is reported.</param>
        /// <returns>The configuration, or null if there is none.</returns>
        ITsmConfiguration GetConfiguration(string tsmIdentifier, bool reportError);

        /// <summary>
        /// Determines the root folder of the compiler of a configuration.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="compilerRoot">The root folder to use, or null to determine it.</param>
        /// <returns>The root folder of the compiler.</returns>
        string SetCompilerRoot(ITsmConfiguration configuration, string compilerRoot);
    }
}
