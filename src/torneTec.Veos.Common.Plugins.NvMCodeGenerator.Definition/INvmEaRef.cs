/*
 * Names the Ea block that a target block reference selects; INvmTargetBlockReference.NvmEaRef
 * holds these.
 */
namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// Eeprom emulation reference.
    /// </summary>
    public interface INvmEaRef : IModuleContainer
    {
        /// <summary>
        /// The block is identified by a name string, not an object reference.
        /// </summary>
        [Description("reference to EaBlock")]
        string NvmNameOfEaBlock { get; set; }
    }
}
