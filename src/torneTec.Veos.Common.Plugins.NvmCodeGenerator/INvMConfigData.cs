namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator
{
    using System.Collections.Generic;
    using torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition;

    /// <summary>
    /// Provides the Memory Blocks and the Common Parameters for NvM
    /// </summary>
    public interface INvMConfigData
    {
        /// <summary>
        /// Gets a value indicating whether NvMBaseController shall be generated or not, if there is
        /// no other controller which generates RTE mappings, to have it available when generated ERCOS-file is to be compiled with RTE.
        /// </summary>
        bool HasRuntimeEnvironmentInterface { get; }

        /// <summary>
        /// Gets the common configuration data.
        /// </summary>
        INvmCommon CommonConfigurationData { get; }

        /// <summary>
        /// Gets the memory blocks.
        /// </summary>
        IEnumerable<INvMBlockConfiguration> MemoryBlocks { get; }

        /// <summary>
        /// Validates the ConfigData
        /// </summary>
        /// <returns>True, if the ConfigData is valid</returns>
        bool Validate();
    }
}
