using System;
using System.IO;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// Central settings of the simulator libraries.
    /// </summary>
    public static class SimulatorCore
    {
        /// <summary>
        /// Gets the root folder of the Target Simulation Module: the folder "Tsm" beside the program.
        /// </summary>
        public static string TsmRoot
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tsm"); }
        }

        /// <summary>
        /// Creates the access of the system builder to the folders of the simulator.
        /// </summary>
        /// <returns>The access.</returns>
        public static SystemBuilderAccessor CreateSystemBuilderAccessor()
        {
            return new SystemBuilderAccessor();
        }
    }
}
