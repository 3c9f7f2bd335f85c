using torneTec.Veos.Common.Libraries.VeosCore.IO;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// The access of the system builder to the folders of the simulator.
    /// </summary>
    public class SystemBuilderAccessor
    {
        /// <summary>
        /// Gets the folder of the Target Simulation Module.
        /// </summary>
        public TargetModulesDirectoryAccess TargetModulesDirectoryAccess
        {
            get { return TargetModulesDirectoryAccess.GetInstance(SimulatorCore.TsmRoot); }
        }
    }
}
