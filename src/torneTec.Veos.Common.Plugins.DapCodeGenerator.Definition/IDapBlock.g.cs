using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition
{
    public interface IDapBlock : IModuleContainer
    {
        /// <summary>
        /// Describes a signal at a data access point, i.e. a point where the V-ECU implementation reads (writes) data 
        /// from (to) the simulator backplane. These signals are candidates for being connected to IO drivers or to an
        /// environment model.
        /// </summary>
        [Description("Describes a signal at a data access point, i.e. a point where the V-ECU implementation reads (writes) data  from (to) the simulator backplane. These signals are candidates for being connected to IO drivers or to an environment model.")]
        IContainers<IDapSignal> DapSignal { get; }
    }
}
