namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// This container contains the groups of DTC's 
    /// </summary>
    public interface IDemGroupOfDTC : IModuleContainer
    {
        /// <summary>
        /// DTC of the selected group of DTC (according to ISO14229-1[9] Annex D1)
        /// </summary>
        [Description("DTC of the selected group of DTC (according to ISO14229-1[9] Annex D1)")]
        long DemGroupDTCs
        {
            // A group DTC under ISO 14229-1 is three bytes, so values run from 0 to 0xFFFFFF
            // (16777215). A long holds that with room to spare.
            get;
            set;
        }
    }
}
