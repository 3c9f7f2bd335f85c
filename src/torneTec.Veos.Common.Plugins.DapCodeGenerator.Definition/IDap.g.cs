using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    [DefinitionRef(@"/torneTec_Sim/Dap")]
    public interface IDap : IModule
    {
        /// <summary>
        /// Describes the context where the data access points are used, e.g. IoPoints, TestPoints, or
        /// RawDataAccessPoints
        /// </summary>
        [Description(@"Describes the context where the data access points are used, e.g. IoPoints, TestPoints, or RawDataAccessPoints")]
        IContainers<IDapContext> DapContext { get; }
    }
}
