namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// The system builder: creates the builders of simulation systems.
    /// </summary>
    internal class SystemBuilderPart : ISystemBuilder
    {
        /// <summary>
        /// Creates the builder of a simulation system, with the simulation system named after the output file.
        /// </summary>
        /// <param name="outputFile">The .osa file the simulation system is written to.</param>
        /// <returns>The builder.</returns>
        public ISimulationSystemBuilder CreateSimulationSystemBuilder(string outputFile)
        {
            return new SimulationSystemBuilder(outputFile, SystemBuilderComponent.BuildManager, SystemBuilderComponent.VariableDescriptionHandler, SystemBuilderComponent.CodeGenerationController);
        }
    }
}
