/*
 * Describes one configured sleep mode: a numeric id and a symbolic name, whether the CPU is
 * suspended, the MCU mode it maps to, and the wakeup sources to enable. The id, name, suspend flag
 * and MCU mode reference are settable. The wakeup source mask is a get-only collection of strings.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMSleepMode: IModuleContainer
    {
        #region Properties

        /// <summary>
        /// A signed 64-bit value; the interface does not keep ids unique across sleep modes.
        /// </summary>
        [Description("This is the ID to identify this sleep mode in services like EcuM_SelectShutdownTarget.")]
        long EcuMSleepModeId
        {
            get;
            set;
        }

        [Description("This item allows to give symbolic names to the different sleep modes.")]
        string EcuMSleepModeName
        {
            get;
            set;
        }

        [Description("Flag, which is set true, if the CPU is suspended, halted, or powered off in the sleep mode. If the CPU keeps running in this sleep mode, then this flag must be set to false.")]
        bool EcuMSleepModeSuspend
        {
            get;
            set;
        }

        [Description("This parameter is a reference to the corresponding MCU mode for this sleep mode.")]
        string EcuMSleepModeMcuModeRef
        {
            get;
            set;
        }

        [Description("This parameter is a reference to the wakeup source that shall be enabled for this sleep mode.")]
        IParameters<string> EcuMWakeupSourceMask
        {
            get;
        }

        #endregion
    }
}
