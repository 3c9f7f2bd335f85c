namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the reference to the event specific indicator configuration.
    /// </summary>
    public interface IDemIndicatorAttribute : IModuleContainer
    {
        #region parameters

        /// <summary>
        /// Behaviour of the linked indicator
        /// </summary>
        [Description("Behaviour of the linked indicator")]
        EnumDemIndicatorBehaviour DemIndicatorBehaviour
        {
            // The enum picks how the linked indicator behaves for this event.
            get;
            set;
        }

        /// <summary>
        /// indicator name of the used indicator
        /// </summary>
        [Description("indicator name of the used indicator")]
        string DemLinkedIndicator
        {
            // Refers to the indicator by name, not by DemIndicatorID. It must match the short name
            // of an IDemIndicator container.
            get;
            set;
        }
        #endregion
    }
}
