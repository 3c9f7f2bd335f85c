/*
 * NvmBlockDescriptorConfiguration sizes and range-checks each block differently for dataset,
 * native and redundant management types.
 */
using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    [Description("Defines the block management type for the NVRAM block.[NVM137]")]
    public enum EnumNvmBlockManagementType
    {
        NVM_BLOCK_DATASET,

        NVM_BLOCK_NATIVE,

        NVM_BLOCK_REDUNDANT,
    }
}
