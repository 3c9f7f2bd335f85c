namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the configuration for a DemPredebounceCounterBased.
    /// </summary>
    public interface IDemPreDebounceCounterBased : IModuleContainer
    {
        /// <summary>
        /// Defines the Step size for incrementation of FDC (PREFAILED)
        /// </summary>
        [Description("Defines the Step size for incrementation of FDC (PREFAILED)")]
        long DemCountInStepSize
        {
            // Each PREFAILED report raises the fault detection counter by this step. With a step
            // of 3, four reports move the counter from 0 to 12.
            get;
            set;
        }

        /// <summary>
        /// Defines the Step size for decrementation of FDC (PREPASSED)
        /// </summary>
        [Description("Defines the Step size for decrementation of FDC (PREPASSED)")]
        long DemCountOutStepSize
        {
            // Each PREPASSED report lowers the counter by this step. Unequal in and out steps make
            // the counter move faster in one direction than the other.
            get;
            set;
        }

        /// <summary>
        /// Switch for the activation of Jump-Down – only in combination with Jump-UP activation.
        ///
        /// true: JumpDown activated
        /// false: JumpDown not activated
        /// </summary>
        [Description(@"Switch for the activation of Jump-Down – only in combination with Jump-UP activation.

                                                                true: JumpDown activated
                                                                false: JumpDown not activated")]
        bool DemJumpDown
        {
            // Valid only together with DemJumpUp. The interface accepts DemJumpDown true with
            // DemJumpUp false, so that pairing has to be checked.
            get;
            set;
        }

        /// <summary>
        /// Switch for the activation of Jump-UP
        ///
        /// true: JumpUp activated
        /// false: JumpUp not activated
        /// </summary>
        [Description(@"Switch for the activation of Jump-UP

                                                                true: JumpUp activated
                                                                false: JumpUp not activated")]
        bool DemJumpUp
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the selected debounce algorithm
        /// </summary>
        [Description("Defines the selected debounce algorithm")]
        EnumDemPreDebounceName DemPreDebounceName
        {
            // Each algorithm container has its own name enum (EnumDemPreDebounceName, Name1,
            // Name2, Name3), so values cannot be assigned between containers.
            get;
            set;
        }
    }
}
