using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    /// <summary>
    /// Represents the configuration of the SmiHandler
    /// </summary>
    public interface ISmiHandlerConfiguration
    {
        /// <summary>
        /// Gets the Daq type
        /// </summary>
        DaqType DaqType { get; }

        /// <summary>
        /// Gets the path to the generated applications frame file
        /// </summary>
        string PathToApplicationFrameFile { get; }

        /// <summary>
        /// Gets the defined tasks of the configuration
        /// </summary>
        IEnumerable<ISmiHandlerTask> Tasks { get; }

        /// <summary>
        /// Gets the defined Vpu ports of the configuration
        /// </summary>
        IEnumerable<ISmiHandlerVpuPort> VpuPorts { get; }
    }
}
