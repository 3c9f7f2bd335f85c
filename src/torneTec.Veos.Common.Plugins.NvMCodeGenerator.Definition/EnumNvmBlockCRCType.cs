/*
 * Chooses 16- or 32-bit CRC width per NVRAM block; NVM_CRC16 is both default(T) and the described
 * default.
 */
using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    [Description("Defines CRC data width for the NVRAM block. Default: NVM_CRC16, i.e. CRC16 will be used  if NVM_BLOCK_USE_CRC==TRUE")]
    public enum EnumNvmBlockCRCType
    {
        NVM_CRC16,

        NVM_CRC32,
    }
}
