namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Definition
{
    using System.ComponentModel;
    using torneTec.CmnEcuConfigBaseServices;

    /// <summary>
    /// Container for a single OEM data ID. DemOemID must be unique among such IDs.
    /// </summary>
    public interface IDemOemIdClass : IModuleContainer
    {
        /// <summary>
        /// Defines a unique ID of a data value.
        /// </summary>
        [Description("Defines a unique ID of a data value.")]
        long DemOemID
        {
            get;
            set;
        }
    }
}
