namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// The NvM module.
    /// </summary>
    [RefinedDefinitionRef("/AUTOSAR/NvM")]
    [DefinitionRef("/torneTec_Sim/NvM")]
    public interface INvM : IModule
    {
        /// <summary>
        /// Gets container for a management structure to configure the composition of a given NVRAM Block Management Type. Its multiplicity describes thenumber of configured NVRAM blocks, one block is required to be configured. The NVRAM block descriptors are condensed in the NVRAM block descriptor table.
        /// </summary>
        [Description("Container for a management structure to configure the composition of a given NVRAM Block Management Type. Its multiplicity describes thenumber of configured NVRAM blocks, one block is required to be configured. The NVRAM block descriptors are condensed in the NVRAM block descriptor table.")]
        IContainers<INvmBlockDescriptor> NvmBlockDescriptor { get; }

        /// <summary>
        /// Gets container for common configuration options.
        /// </summary>
        [Description("Container for common configuration options.")]
        INvmCommon NvmCommon { get; }
    }
}
