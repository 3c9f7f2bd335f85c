namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// An NV RAM data block of the target software of a VPU.
    /// </summary>
    public interface INvRamDataBlock : INamedSimulationObject
    {
        /// <summary>Gets or sets the length of the block.</summary>
        ulong BlockLength { get; set; }

        /// <summary>Gets or sets the id of the NV RAM block.</summary>
        ulong NvRamBlockId { get; set; }

        /// <summary>Gets or sets the id of the ROM block.</summary>
        ulong RomBlockId { get; set; }

        /// <summary>Gets or sets how the block is managed.</summary>
        BlockManagementType ManagementType { get; set; }
    }
}
