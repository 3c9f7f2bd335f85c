/*
 * Names the Fee block that a target block reference selects; INvmTargetBlockReference.NvmFeeRef
 * holds these.
 */
namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// Flash emulation reference.
    /// </summary>
    public interface INvmFeeRef : IModuleContainer
    {
        /// <summary>
        /// The block is identified by a name string, not an object reference.
        /// </summary>
        [Description("reference to FeeBlock")]
        string NvmNameOfFeeBlock { get; set; }
    }
}
