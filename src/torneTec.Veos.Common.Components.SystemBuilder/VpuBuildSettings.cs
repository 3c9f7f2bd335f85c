using System;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Components.SystemBuilder
{
    /// <summary>
    /// The settings of a VPU's build: its services and its Target Simulation Module configuration.
    /// </summary>
    public class VpuBuildSettings
    {
        /// <summary>
        /// Creates the settings: the HostPC board with the GCC compiler of the newest version, both XCP services off.
        /// </summary>
        public VpuBuildSettings()
        {
            this.TargetBoardName = "HostPC";
            this.CompilerName = "GCC";
            this.InternalXcpServiceInstance = new XcpServiceInstanceSettings();
            this.ExternalXcpServiceInstance = new XcpServiceInstanceSettings();
        }

        /// <summary>Gets or sets whether the VPU sends debug messages.</summary>
        public bool EnableDebugMessages { get; set; }

        /// <summary>Gets or sets whether the VPU has the message service.</summary>
        public bool EnableMessageService { get; set; }

        /// <summary>Gets the XCP service for the measurement from inside the simulator.</summary>
        public XcpServiceInstanceSettings InternalXcpServiceInstance { get; private set; }

        /// <summary>Gets the XCP service for the measurement from outside the simulator.</summary>
        public XcpServiceInstanceSettings ExternalXcpServiceInstance { get; private set; }

        /// <summary>Gets or sets the name of the target board.</summary>
        public string TargetBoardName { get; set; }

        /// <summary>Gets or sets the name of the compiler.</summary>
        public string CompilerName { get; set; }

        /// <summary>Gets or sets the version of the compiler, or null for the newest.</summary>
        public Version CompilerVersion { get; set; }

        /// <summary>Gets or sets the baud rate of the serial communication with the board.</summary>
        public PilCommunicationBaudRate SerialCommunicationBaudRate { get; set; }

        /// <summary>Gets or sets the serial port of the communication with the board.</summary>
        public byte SerialCommunicationPortId { get; set; }
    }
}
