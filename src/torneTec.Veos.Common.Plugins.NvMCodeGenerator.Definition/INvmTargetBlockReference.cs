namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// Container to select memory abstraction module and reference destination ECU strcuture.
    /// </summary>
    public interface INvmTargetBlockReference : IModuleContainer
    {
        /// <summary>
        /// Picks which memory abstraction module this reference targets.
        /// </summary>
        EnumNvmTargetBlockReference ChoiceNvmTargetBlockReference { get; set; }

        /// <summary>
        /// Same selection in nullable form, so an unset choice can be represented.
        /// </summary>
        EnumNvmTargetBlockReference? NullableChoiceNvmTargetBlockReference { get; set; }

        /// <summary>
        /// Gets EEPROM Abstraction
        /// </summary>
        [Description("EEPROM Abstraction")]
        IContainers<INvmEaRef> NvmEaRef { get; }

        /// <summary>
        /// Gets Flash EEPROM Emulation
        /// </summary>
        [Description("Flash EEPROM Emulation")]
        IContainers<INvmFeeRef> NvmFeeRef { get; }
    }
}
