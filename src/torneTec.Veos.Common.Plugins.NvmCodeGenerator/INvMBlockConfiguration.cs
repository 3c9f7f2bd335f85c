namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator
{
    using torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition;

    /// <summary>
    /// Provides the Block Configuration for NvM C-Code Generator
    /// </summary>
    public interface INvMBlockConfiguration
    {
        /// <summary>
        /// Gets the Index for referring to this datablocks specific array elements.
        /// Its inherited from union of all data block identifiers.
        /// </summary>
        uint DataBlockIndex { get; }

        /// <summary>
        /// Gets the block descriptor.
        /// </summary>
        INvmBlockDescriptor BlockDescriptor { get; }

        /// <summary>
        /// Gets the name of the NvMBlock.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the effective data block length. Its inherited from union of all data block descriptors.
        /// </summary>
        ulong EffectiveDataBlockLengthAndOffset { get; }

        /// <summary>
        /// Validates the BlockConfiguration.
        /// </summary>
        /// <returns>True, if the BlockConfiguration is valid</returns>
        bool Validate();
    }
}
