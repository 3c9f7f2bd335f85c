using System;
using System.Drawing;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Enums;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A VPU (virtual processing unit) of a simulation system: its ports, bus controllers, target and files.
    /// </summary>
    /// <remarks>
    /// Its check warns of ports that are not connected in the simulation system (every port of a VPU built on its own)
    /// and fails on port access indices used twice.
    /// </remarks>
    public interface IVpu : INamedSimulationObject, IReferenceHolder, IValidatableObject
    {
        /// <summary>Gets the simulation system the VPU belongs to.</summary>
        ISimulationSystem Owner { get; }

        /// <summary>Gets the baud rate of the serial communication before the build.</summary>
        SerialBaudRate PreBuildSerialCommunicationBaudRate { get; }

        /// <summary>Gets the meta information of the VPU.</summary>
        IMetaDataInfo MetaData { get; }

        /// <summary>Gets or sets the kind of the VPU.</summary>
        VpuKind VpuKind { get; set; }

        /// <summary>Gets the target simulation module the VPU is built for.</summary>
        ITargetSimulationModule TargetSimulationModule { get; }

        /// <summary>Gets the files of the VPU.</summary>
        IVpuFileReferences VpuFileReferences { get; }

        /// <summary>Gets the ports.</summary>
        IReadOnlyElementCollection<IVpuPortBase> VpuPorts { get; }

        /// <summary>Gets the bus controllers.</summary>
        IReadOnlyElementCollection<IBusController> BusControllers { get; }

        /// <summary>Gets the target software.</summary>
        ITargetSoftware TargetSoftware { get; }

        /// <summary>Gets the icon of the VPU.</summary>
        Image TypeIcon { get; }

        /// <summary>Gets or sets the hash of the file downloaded to the target.</summary>
        string DownloadedFileIdentificationHash { get; set; }

        /// <summary>Gets or sets whether the VPU supports code coverage.</summary>
        bool CodeCoverageSupported { get; set; }

        /// <summary>Gets the configuration of the VPU in the project.</summary>
        IVpuConfiguration Configuration { get; }

        /// <summary>Gets or sets why the VPU must not be simulated, if so.</summary>
        string VpuSimulationDenialReason { get; set; }

        /// <summary>
        /// Adds a new scalar port.
        /// </summary>
        /// <param name="id">The id of the port.</param>
        /// <returns>The port.</returns>
        IScalarVpuPort AddNewScalarVpuPort(Guid id);

        /// <summary>
        /// Adds an existing scalar port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void AddScalarVpuPort(IScalarVpuPort vpuPort);

        /// <summary>
        /// Adds a new vectorial port.
        /// </summary>
        /// <param name="id">The id of the port.</param>
        /// <returns>The port.</returns>
        IVectorialVpuPort AddNewVectorialVpuPort(Guid id);

        /// <summary>
        /// Adds an existing vectorial port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void AddVectorialVpuPort(IVectorialVpuPort vpuPort);

        /// <summary>
        /// Removes a port.
        /// </summary>
        /// <param name="vpuPort">The port.</param>
        void RemoveVpuPort(IVpuPortBase vpuPort);

        /// <summary>
        /// Adds a new bus controller.
        /// </summary>
        /// <param name="id">The id of the controller.</param>
        /// <param name="protocolType">The protocol of the controller.</param>
        /// <returns>The controller.</returns>
        IBusController AddNewBusController(Guid id, BusProtocolType protocolType);

        /// <summary>
        /// Adds an existing bus controller.
        /// </summary>
        /// <param name="busController">The controller.</param>
        void AddBusController(IBusController busController);

        /// <summary>
        /// Removes a bus controller.
        /// </summary>
        /// <param name="busController">The controller.</param>
        void RemoveBusController(IBusController busController);
    }
}
