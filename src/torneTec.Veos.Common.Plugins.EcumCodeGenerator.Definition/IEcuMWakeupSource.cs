/*
 * Describes one wakeup source with its id, the reset reason mapped to it, a validation timeout in
 * seconds and a polling flag. All four values can be read and written.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMWakeupSource: IModuleContainer
    {
        #region Properties

        [Description("This parameter describes the mapping of reset reasons detected by the MCU driver into wakeup sources.")]
        long EcuMResetReason
        {
            get;
            set;
        }

        /// <summary>
        /// A double in seconds set per source, so 0.25 means a quarter-second wait for validation
        /// of this source's wakeup events.
        /// </summary>
        [Description("The validation timeout (period for which the ECU State Manager will wait for the validation of a wakeup event) can be defined for each wakeup source independently. The timeout is specified in seconds.")]
        double EcuMValidationTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// A long identifier; nothing here checks that it differs from the ids of other wakeup
        /// sources.
        /// </summary>
        [Description("This parameter defines the identifier of this wakeup source.")]
        long EcuMWakeupSourceId
        {
            get;
            set;
        }

        [Description("This parameter describes if the wakeup source needs polling.")]
        bool EcuMWakeupSourcePolling
        {
            get;
            set;
        }

        #endregion
    }
}
