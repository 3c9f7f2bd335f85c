/*
 * Enumerates two target block reference kinds: NvmEaRef and NvmFeeRef.
 */
using System.ComponentModel;

namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    [Description("")]
    public enum EnumNvmTargetBlockReference
    {
        NvmEaRef,

        NvmFeeRef,
    }
}
