namespace torneTec.Veos.Common.Libraries.CodeGenerationBase
{
    /// <summary>
    /// A code generator's access to the module configurations of the ECU.
    /// </summary>
    public interface IModuleConfigurationAccess
    {
        /// <summary>
        /// Gets the module configuration of a definition.
        /// </summary>
        /// <typeparam name="T">The module configuration type, e.g. <c>IDet</c>.</typeparam>
        /// <param name="definitionReference">The definition reference, e.g. <c>/torneTec_Sim/Det</c>.</param>
        /// <param name="throwIfMissing">Whether a missing configuration throws instead of giving null.</param>
        /// <returns>The module configuration, or null if there is none of this definition and type.</returns>
        T GetModuleConfigurationByDefinitionReference<T>(string definitionReference, bool throwIfMissing = false);
    }
}
