namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// Definition of an indicator, which is used to request dignostic messages.
    /// </summary>
    public interface IDemIndicator : IModuleContainer
    {
        /// <summary>
        /// Unique identifier of an indicator.
        /// </summary>
        [Description("Unique identifier of an indicator.")]
        long DemIndicatorID
        {
            // Must be unique across all indicators. The interface cannot enforce uniqueness, so
            // duplicates must be caught when values are written.
            get;
            set;
        }
    }
}
