using torneTec.Veos.Common.Libraries.VeosObjectModel.Enums;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The services the target software of a VPU has.
    /// </summary>
    public interface ITargetSoftwareConfiguration : ISimulationObject
    {
        /// <summary>Gets or sets whether the software has an operating system.</summary>
        bool HasOperatingSystem { get; set; }

        /// <summary>Gets or sets whether the software has the XCP service.</summary>
        bool HasXcp { get; set; }

        /// <summary>Gets or sets whether the software has data access points.</summary>
        bool HasDataAccessPoints { get; set; }

        /// <summary>Gets or sets whether the software has smart feature managers.</summary>
        bool HasSmartFeatureManagers { get; set; }

        /// <summary>Gets or sets whether the software has the simulator abstraction.</summary>
        bool HasSimulatorAbstraction { get; set; }

        /// <summary>Gets or sets whether the software has the message service.</summary>
        bool HasMessageService { get; set; }

        /// <summary>Gets or sets whether the software has the debug service.</summary>
        bool HasDebugService { get; set; }

        /// <summary>Gets or sets whether the software has a runtime environment.</summary>
        bool HasRuntimeEnvironment { get; set; }

        /// <summary>Gets or sets the baud rate of the command interpreter's serial communication.</summary>
        SerialBaudRate CommandInterpreterSerialBaudRate { get; set; }

        /// <summary>Gets the smart features the software has.</summary>
        ISmartFeatureManagerConfiguration SmartFeatureManagerConfiguration { get; }
    }
}
