namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains implementation specific configuration of OBD relevant and non OBD relevant freeze frames records.
    /// </summary>
    public interface IDemFreezeFrameClass : IModuleContainer
    {
        #region parameters

        /// <summary>
        /// Defines whether the freeze-frame is OBD relevant or not
        /// </summary>
        [Description("Defines whether the freeze-frame is OBD relevant or not")]
        EnumDemFreezeFrameKind DemFreezeFrameKind
        {
            // Decides whether the OBD-relevant members below apply to this freeze frame.
            get;
            set;
        }

        /// <summary>
        /// For OBD relevant data
        /// Multiple PIDs can be relevant per Freezeframe.
        ///
        /// This parameter is optional!
        /// </summary>
        [Description(@"For OBD relevant data
                                        Multiple PIDs can be relevant per Freezeframe.

                                        This parameter is optional!")]
        long DemFreezeFrameRecordNum
        {
            // This is a plain long even though it is described as optional. Unlike the nullable
            // members elsewhere, "not configured" has no value of its own here.
            get;
            set;
        }

        /// <summary>
        /// For OBD relevant data
        /// Multiple PIDs can be relevant per Freezeframe.
        ///
        /// This parameter is optional!
        /// </summary>
        [Description(@"For OBD relevant data
                                        Multiple PIDs can be relevant per Freezeframe.

                                        This parameter is optional!")]
        IParameters<string> DemFreezeFrameIdClassRef
        {
            // Each string names a freeze frame ID class. Several are allowed per freeze frame.
            get;
        }
        #endregion
    }
}
