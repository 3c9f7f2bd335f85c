using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    public interface IDapContext : IModuleContainer
    {
        /// <summary>
        /// Describes the type of context where the data access points are used, e.g. &apos;IoPoints&apos;,
        /// &apos;TestPoints&apos;, or &apos;RawDataAccessPoints&apos;.
        /// </summary>
        [Description("Describes the type of context where the data access points are used, e.g. 'IoPoints', 'TestPoints', or 'RawDataAccessPoints'.")]
        EnumDapContextKind DapContextKind { get; set; }

        /// <summary>
        /// All DataAccessPoints which are mapped to the same DapGroup are read or written as a bundle. In
        /// ConfigurationDesk/SCALEXIO a DapGroup corresponds to a functional module.
        /// </summary>
        [Description("All DataAccessPoints which are mapped to the same DapGroup are read or written as a bundle. In ConfigurationDesk/SCALEXIO a DapGroup corresponds to a functional module.")]
        IContainers<IDapGroup> DapGroup { get; }
    }
}
