/*
 * Declares the top-level settings of the ECU State Manager configuration as an interface that
 * extends IModuleContainer. Scalar values such as the consistency hash, the timeouts and the mode
 * references have both a getter and a setter. The nested parts have only getters: module
 * configuration references, the default shutdown target, four driver init lists, sleep modes,
 * users and wakeup sources. Each member carries a System.ComponentModel Description attribute, so
 * its explanatory text can be read at run time through reflection or TypeDescriptor.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMConfiguration: IModuleContainer
    {
        #region Properties

        /// <summary>
        /// Typed as long, so the hash is a signed 64-bit number. The interface only stores it; it
        /// neither computes the hash nor performs the comparison the description mentions.
        /// </summary>
        [Description("A hash value generated across all pre-compile and link-time parameters of all BSW modules. This hash value is compared against a field in the EcuM_ConfigType and hence allows checking the consistency of the entire configuration.")]
        long EcuMConfigConsistencyHash
        {
            get;
            set;
        }

        /// <summary>
        /// This timeout and the durations below are doubles in seconds, so sub-second values are
        /// written as fractions, e.g. 0.5 for half a second.
        /// </summary>
        [Description("Period given in seconds for which the ECU State Manager will wait until it considers a ReadAll job of the NVRAM Manager as failed.")]
        double EcuMNvramReadallTimeout
        {
            get;
            set;
        }

        [Description("Period given in seconds for which the ECU State Manager will wait until it considers a WriteAll job of the NVRAM Manager as failed.")]
        double EcuMNvramWriteallTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute text is a verbatim string spanning two source lines, so the line break and
        /// the leading spaces of the second line become part of the description.
        /// </summary>
        [Description(@"Duration given in seconds for which the ECU State Manager will
                                stay in RUN state even when no one requests RUN. This duration should be long at least as long as a SW-Cs needs to request RUN.")]
        double EcuMRunMinimumDuration
        {
            get;
            set;
        }

        [Description("Period of the EcuM_SleepActivity callout. The period is given in seconds.")]
        double EcuMSleepActivityPeriod
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only collection of string values: with no setter, callers work through the returned
        /// object rather than assigning a new one.
        /// </summary>
        [Description("This parameter contains a reference to the init structure of the corresponding BSW module.")]
        IParameters<string> EcuMModuleConfigurationRef
        {
            get;
        }

        [Description("The default application mode loaded when the ECU comes out of reset.")]
        string EcuMDefaultAppMode
        {
            get;
            set;
        }

        /// <summary>
        /// This reference and EcuMDefaultAppMode are plain strings, so nothing in the type ties
        /// them to an existing MCU mode or application mode.
        /// </summary>
        [Description("This parameter is a reference to the normal MCU mode to be restored after a sleep.")]
        string EcuMNormalMcuModeRef
        {
            get;
            set;
        }

        /// <summary>
        /// Only a getter is declared, so the shutdown state and sleep-mode reference are set on the
        /// returned nested object.
        /// </summary>
        [Description("This container describes the default shutdown target to be selected by EcuM. The actual shutdown target may be overridden by the EcuM_SelectShutdownTarget service.")]
        IEcuMDefaultShutdownTarget EcuMDefaultShutdownTarget
        {
            get;
        }

        /// <summary>
        /// The init lists are declared in the order One, Three, Two, Zero, and each list holds a
        /// differently numbered item type. List One uses IEcuMDriverInitItem, Two uses
        /// IEcuMDriverInitItem2, Three uses IEcuMDriverInitItem1 and Zero uses
        /// IEcuMDriverInitItem3.
        /// </summary>
        [Description(@"Container for Init Block I.

                                This container holds a list of module IDs that will be initialised. Each module in the list will be called for initialisation in the list order.

                                All modules in this list are initilialised before the OS is started and so these modules require no OS support.")]
        IContainers<IEcuMDriverInitListOne> EcuMDriverInitListOne
        {
            get;
        }

        [Description(@"Container for Init Block III.

                                This container holds a list of module IDs that will be initialised. Each module in the list will be called for initialisation in the list order.

                                All modules in this list are initilialised after the OS is started and so these modules may use OS support. These modules may also rely on the Nvram ReadAll job to have provided all data.")]
        IContainers<IEcuMDriverInitListThree> EcuMDriverInitListThree
        {
            get;
        }

        [Description(@"Container for Init Block II.

                                This container holds a list of module IDs that will be initialised. Each module in the list will be called for initialisation in the list order.

                                All modules in this list are initilialised after the OS is started and so these modules may use OS support. These modules may not rely on the Nvram ReadAll job to have provided all data.")]
        IContainers<IEcuMDriverInitListTwo> EcuMDriverInitListTwo
        {
            get;
        }

        [Description(@"Container for Init Block 0.

                                This container holds a list of module IDs that will be initialised. Each module in the list will be called for initialisation in the list order.

                                All modules in this list are initilialised before the post-build configuration has been loaded and the OS is initialized. Therefore, these modules may not use post-build configuration.")]
        IContainers<IEcuMDriverInitListZero> EcuMDriverInitListZero
        {
            get;
        }

        [Description("This container describes one configured sleep mode.")]
        IContainers<IEcuMSleepMode> EcuMSleepMode
        {
            get;
        }

        [Description("A list of identifiers that are needed to refer to a software component or another appropriate entity in the system which is designated to request the RUN state. Application requestors refer to entities above RTE, system requestors to entities below RTE (e.g. Communication Manager).")]
        IContainers<IEcuMUserConfig> EcuMUserConfig
        {
            get;
        }

        [Description("This container describes one configured wakeup source.")]
        IContainers<IEcuMWakeupSource> EcuMWakeupSource
        {
            get;
        }

        #endregion
    }
}
