namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The custom initialize, start and stop functions of a model.
    /// </summary>
    public interface IModelFunctions : ISimulationObject
    {
        /// <summary>Gets the custom initialize functions.</summary>
        IReadOnlyElementCollection<ICustomFunction> CustomInitializeFunctions { get; }

        /// <summary>Gets the custom start functions.</summary>
        IReadOnlyElementCollection<ICustomFunction> CustomStartFunctions { get; }

        /// <summary>Gets the custom stop functions.</summary>
        IReadOnlyElementCollection<ICustomFunction> CustomStopFunctions { get; }

        /// <summary>
        /// Adds a new custom initialize function.
        /// </summary>
        /// <returns>The function.</returns>
        ICustomFunction AddNewCustomInitializeFunction();

        /// <summary>
        /// Adds an existing custom initialize function.
        /// </summary>
        /// <param name="customInitializeFunction">The function.</param>
        void AddCustomInitializeFunction(ICustomFunction customInitializeFunction);

        /// <summary>
        /// Removes a custom initialize function.
        /// </summary>
        /// <param name="customInitializeFunction">The function.</param>
        void RemoveCustomInitializeFunction(ICustomFunction customInitializeFunction);

        /// <summary>
        /// Adds a new custom start function.
        /// </summary>
        /// <returns>The function.</returns>
        ICustomFunction AddNewCustomStartFunction();

        /// <summary>
        /// Adds an existing custom start function.
        /// </summary>
        /// <param name="customStartFunction">The function.</param>
        void AddCustomStartFunction(ICustomFunction customStartFunction);

        /// <summary>
        /// Removes a custom start function.
        /// </summary>
        /// <param name="customStartFunction">The function.</param>
        void RemoveCustomStartFunction(ICustomFunction customStartFunction);

        /// <summary>
        /// Adds a new custom stop function.
        /// </summary>
        /// <returns>The function.</returns>
        ICustomFunction AddCustomStopFunction();

        /// <summary>
        /// Adds an existing custom stop function.
        /// </summary>
        /// <param name="customStopFunction">The function.</param>
        void AddCustomStopFunction(ICustomFunction customStopFunction);

        /// <summary>
        /// Removes a custom stop function.
        /// </summary>
        /// <param name="customStopFunction">The function.</param>
        void RemoveCustomStopFunction(ICustomFunction customStopFunction);
    }
}
