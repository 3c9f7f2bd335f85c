/*
 * Collects the general switches of the ECU State Manager. It holds feature flags for development
 * error detection, DEM, DET, the NVRAM manager, the watchdog manager, TTII and the version info
 * API. It also holds the main function period in seconds, the RTE component name, a nullable
 * minimum-mode flag and the TTII sleep mode reference. Every property has both a getter and a
 * setter.
 */
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition
{
    public interface IEcuMGeneral: IModuleContainer
    {
        #region Properties

        [Description("If false, no debug artifacts (e.g. calls to DET) shall remain in the executable object. Initialization of DET, however is controlled by configuration of optional BSW modules.")]
        bool EcuMDevErrorDetect
        {
            get;
            set;
        }

        /// <summary>
        /// This interface does not enforce the consistency rules in the DEM and NVRAM descriptions;
        /// a configuration tool must check them against the other flags.
        /// </summary>
        [Description("If enabled and NVRAM manager is disabled, then an error shall be flagged by the configuration tool")]
        bool EcuMIncludeDem
        {
            get;
            set;
        }

        [Description("If defined, the according BSW module will be initialized by the ECU State Manager")]
        bool EcuMIncludeDet
        {
            get;
            set;
        }

        [Description("If NVRAM manager is enabled but both flash and EEPROM driver are missing, then an error shall be flagged by the configuration tool")]
        bool EcuMIncludeNvramMgr
        {
            get;
            set;
        }

        [Description("This configuration parameter defines whether the watchdog manager is supported by EcuM. This feature is presented for development purpose to compile out the watchdog manager in the early debugging phase")]
        bool EcuMIncludeWdgM
        {
            get;
            set;
        }

        /// <summary>
        /// The period is a double in seconds, so a 10 ms schedule is stored as 0.01.
        /// </summary>
        [Description(@"This parameter defines the schedule period of EcuM_MainFunction.

                                Unit: [s]")]
        double EcuMMainFunctionPeriod
        {
            get;
            set;
        }

        [Description("Boolean switch to enable / disable TTII")]
        bool EcuMTTIIEnabled
        {
            get;
            set;
        }

        [Description("Switches the version info API on or off")]
        bool EcuMVersionInfoApi
        {
            get;
            set;
        }

        /// <summary>
        /// This verbatim description's second line starts at the left margin, so unlike the other
        /// multi-line descriptions it carries no leading indentation.
        /// </summary>
        [Description(@"Name of the basic software component to reference callback functions using the RTE.
If this value is not set, it shall be assumed, that the EcuM shall not use an RTE interface.")]
        string EcuMRteBswCompName
        {
            get;
            set;
        }

        /// <summary>
        /// Declared as bool? rather than bool, so readers must handle null as a third state
        /// distinct from false.
        /// </summary>
        [Description("If true, the ECU State Manager does not need any users or run request to run. The ECU will never shutdown automatically after EcuMRunMinimumDuration has elapsed without a user's run request.")]
        bool? EcuMMinimumMode
        {
            get;
            set;
        }

        /// <summary>
        /// A plain string reference; nothing here checks it against the configured sleep modes or
        /// wakeup sources.
        /// </summary>
        [Description(@"This configuration parameter references the initial sleep mode to be used by TTII when TTII is activated after a RUN mode.
                                EcuM2785: Whenever RUN mode is reached, the TTII protocol shall be reset to use the wakeup source referenced by this parameter.
                                This configuration parameter is a human readable name for a TTII wakeup source which is only needed by the configuration tool. For imlementation on the ECU, this parameter may be dropped and replaced by a generated list index of EcuM_TTII.")]
        string EcuMTTIISleepModeRef
        {
            get;
            set;
        }

        #endregion
    }
}
