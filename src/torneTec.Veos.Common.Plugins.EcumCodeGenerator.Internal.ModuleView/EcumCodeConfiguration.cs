/*
 * Flattens the EcuM configuration model into the values the generators read: flags copied from the
 * general settings, durations converted to main function cycle counts, the shutdown target as a C
 * state name, the four driver init lists and the user configurations as wrapped items, and the
 * default application mode name. All the work happens in the constructor, and the properties have
 * private setters, so they are set only there.
 */
using System;
using System.Collections.Generic;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.CompileUnits;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.ModuleView
{
    /// <summary>
    /// Provides convenient access to EcuM configuration used for code generation.
    /// </summary>
    public class EcumCodeConfiguration : IEcumCodeConfiguration
    {
        #region Construction

        /// <summary>
        /// Expects configuration with EcuMGeneral and EcuMConfiguration set, since both are
        /// dereferenced without null checks.
        /// </summary>
        public EcumCodeConfiguration(IEcuM configuration)
        {
            // Debug is fixed to false rather than read from the configuration.
            Debug = false;
            // RTE support counts as available whenever an RTE BSW component name is set; a null or
            // empty name means no RTE.
            RteAvailable = !string.IsNullOrEmpty(configuration.EcuMGeneral.EcuMRteBswCompName);
            VersionInfoApi = configuration.EcuMGeneral.EcuMVersionInfoApi;
            IncludeDet = configuration.EcuMGeneral.EcuMIncludeDet;
            IncludeNvm = configuration.EcuMGeneral.EcuMIncludeNvramMgr;            
            IncludeDem = configuration.EcuMGeneral.EcuMIncludeDem;
            IncludeWdgm = configuration.EcuMGeneral.EcuMIncludeWdgM;
            DevErrorDetect = configuration.EcuMGeneral.EcuMDevErrorDetect;
            // Each duration is divided by the main function period and rounded up to whole cycles,
            // so 0.25 / 0.1 = 2.5 gives 3, never fewer cycles than the configured time needs; the
            // result is narrowed to ushort.
            RunSelfRequestPeriod = (ushort)Math.Ceiling(configuration.EcuMConfiguration.EcuMRunMinimumDuration / configuration.EcuMGeneral.EcuMMainFunctionPeriod);
            NvmReadallTimeout = (ushort)Math.Ceiling(configuration.EcuMConfiguration.EcuMNvramReadallTimeout / configuration.EcuMGeneral.EcuMMainFunctionPeriod);
            NvmWriteallTimeout = (ushort)Math.Ceiling(configuration.EcuMConfiguration.EcuMNvramWriteallTimeout / configuration.EcuMGeneral.EcuMMainFunctionPeriod);                        
            SleepActivityPeriod = (ushort)Math.Ceiling(configuration.EcuMConfiguration.EcuMSleepActivityPeriod / configuration.EcuMGeneral.EcuMMainFunctionPeriod);

            // Maps the default shutdown state to its C state name; any other enum value throws
            // ArgumentOutOfRangeException and construction fails.
            switch(configuration.EcuMConfiguration.EcuMDefaultShutdownTarget.EcuMDefaultState)
            {
                case EnumEcuMDefaultState.EcuMStateOff:
                    DefaultShutdownTarget = "ECUM_STATE_OFF";    
                    break;
                case EnumEcuMDefaultState.EcuMStateReset:
                    DefaultShutdownTarget = "ECUM_STATE_RESET";
                    break;
                case EnumEcuMDefaultState.EcuMStateSleep:
                    DefaultShutdownTarget = "ECUM_STATE_SLEEP";
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Only the first list container of each kind is read, and a missing one gives an empty
            // list rather than null, which yields an init callout with no calls.
            InitListZero = new List<IEcumInitListItem>();
            if (configuration.EcuMConfiguration.EcuMDriverInitListZero.Count > 0)
            {
                // Each list has its own item interface type, but all are wrapped in
                // EcumInitListItem so the generator sees one IEcumInitListItem shape.
                foreach (IEcuMDriverInitItem3 item in configuration.EcuMConfiguration.EcuMDriverInitListZero[0].EcuMDriverInitItem)
                {
                    InitListZero.Add(new EcumInitListItem(item));
                }
            }

            InitListOne = new List<IEcumInitListItem>();
            if (configuration.EcuMConfiguration.EcuMDriverInitListOne.Count > 0)
            {
                foreach (IEcuMDriverInitItem item in configuration.EcuMConfiguration.EcuMDriverInitListOne[0].EcuMDriverInitItem)
                {
                    InitListOne.Add(new EcumInitListItem(item));
                }
            }

            InitListTwo = new List<IEcumInitListItem>();
            if (configuration.EcuMConfiguration.EcuMDriverInitListTwo.Count > 0)
            {
                foreach (IEcuMDriverInitItem2 item in configuration.EcuMConfiguration.EcuMDriverInitListTwo[0].EcuMDriverInitItem)
                {
                    InitListTwo.Add(new EcumInitListItem(item));
                }
            }

            InitListThree = new List<IEcumInitListItem>();
            if (configuration.EcuMConfiguration.EcuMDriverInitListThree.Count > 0)
            {
                foreach (IEcuMDriverInitItem1 item in configuration.EcuMConfiguration.EcuMDriverInitListThree[0].EcuMDriverInitItem)
                {
                    InitListThree.Add(new EcumInitListItem(item));
                }
            }

            // One EcumUserConfiguration per user config, in source order.
            Users = new List<IEcumUserConfiguration>();
            foreach(IEcuMUserConfig config in configuration.EcuMConfiguration.EcuMUserConfig)
            {
                Users.Add(new EcumUserConfiguration(config));
            }
            // Falls back to OSDEFAULTAPPMODE when no default application mode is set or it is only
            // whitespace.
            ApplicationMode = "OSDEFAULTAPPMODE";
            if (!string.IsNullOrWhiteSpace(configuration.EcuMConfiguration.EcuMDefaultAppMode))
            {
                string defaultAppMode = configuration.EcuMConfiguration.EcuMDefaultAppMode;
                // A path-style reference keeps only the text after the last slash, e.g.
                // /Os/Modes/AppMode1 becomes AppMode1; a trailing slash would leave an empty name.
                if (defaultAppMode.Contains("/"))
                {
                    defaultAppMode = defaultAppMode.Substring(defaultAppMode.LastIndexOf("/", StringComparison.InvariantCulture) + 1);
                }
                ApplicationMode = defaultAppMode;
            }
            // An unset EcuMMinimumMode counts as false.
            MinimalMode = configuration.EcuMGeneral.EcuMMinimumMode.HasValue ? configuration.EcuMGeneral.EcuMMinimumMode.Value : false;
        }

        #endregion

        #region IEcumCodeConfiguration implementation

        public bool Debug { get; private set; }

        public bool RteAvailable { get; private set; }

        public bool OsAvailable { get; private set; }

        public bool VersionInfoApi { get; private set; }

        public bool IncludeDet { get; private set; }
        
        public bool IncludeNvm { get; private set; }

        public bool IncludeDem { get; private set; }

        public bool IncludeWdgm { get; private set; }

        public bool DevErrorDetect { get; private set; }

        public ushort RunSelfRequestPeriod { get; private set; }

        public bool MinimalMode { get; private set; }

        public ushort NvmReadallTimeout { get; private set; }

        public ushort NvmWriteallTimeout { get; private set; }

        public ushort SleepActivityPeriod { get; private set; }

        public string DefaultShutdownTarget { get; private set; }

        /// <summary>
        /// Init lists keep the order of the configured items, which sets the order of the generated
        /// init calls.
        /// </summary>
        public IList<IEcumInitListItem> InitListZero { get; private set; }

        public IList<IEcumInitListItem> InitListOne { get; private set; }

        public IList<IEcumInitListItem> InitListTwo { get; private set; }

        public IList<IEcumInitListItem> InitListThree { get; private set; }
        
        public IList<IEcumUserConfiguration> Users { get; private set; }
       
        public string ApplicationMode { get; private set; }

        #endregion
    }
}
