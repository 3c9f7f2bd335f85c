namespace torneTec.Veos.Common.Components.SystemBuilder
{
    /// <summary>
    /// Builds simulation systems (.osa files).
    /// </summary>
    public interface ISystemBuilder
    {
        /// <summary>
        /// Creates the builder of a simulation system.
        /// </summary>
        /// <param name="outputFile">The .osa file the simulation system is written to.</param>
        /// <returns>The builder.</returns>
        ISimulationSystemBuilder CreateSimulationSystemBuilder(string outputFile);
    }
}
