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
    }
}
