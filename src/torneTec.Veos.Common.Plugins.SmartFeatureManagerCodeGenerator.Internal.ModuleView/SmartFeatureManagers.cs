namespace torneTec.Veos.Common.Plugins.SmartFeatureManagerCodeGenerator.Internal.ModuleView
{
    internal class SmartFeatureManagers : ISmartFeatureManagers
    {
        public SmartFeatureManagers(Definition.IDsSFMC moduleConfig)
        {
            if (moduleConfig == null)
            {
                throw new System.ArgumentNullException("moduleConfig");
            }
            // The flags are copied once here. Later edits to the module configuration are not seen
            // by this view, and setting these properties does not write back to the configuration.
            DsDaqAvailable = moduleConfig.DsSFMCGeneral.DsSFMCDataAcquisition;
            DsRttAvailable = moduleConfig.DsSFMCGeneral.DsSFMCRealTimeTestingSupport;
            DsMdAvailable = moduleConfig.DsSFMCGeneral.DsSFMCMotionServiceSupport;
        }
        public bool DsDaqAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether DsRTT is available
        /// </summary>
        /// <value>
        /// <c>true</c> if DsRTT is available; otherwise, <c>false</c>.
        /// </value>
        public bool DsRttAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether DsMD is available.
        /// </summary>
        public bool DsMdAvailable
        {
            get;
            set;
        }
    }
}
