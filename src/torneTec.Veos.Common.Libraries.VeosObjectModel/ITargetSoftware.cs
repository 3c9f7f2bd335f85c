using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The software of a VPU on its target: services, operating system DAQ rasters, NV RAM blocks.
    /// </summary>
    public interface ITargetSoftware : ISimulationObject, IValidatableObject
    {
        /// <summary>Gets the services the software has.</summary>
        ITargetSoftwareConfiguration Configuration { get; }

        /// <summary>Gets or sets the cycle time of the operating system.</summary>
        double OperatingSystemCycleTime { get; set; }

        /// <summary>Gets the DAQ rasters of the operating system.</summary>
        IReadOnlyElementCollection<IOperatingSystemDaqRaster> OperatingSystemDaqRasters { get; }

        /// <summary>Gets or sets the XCP service for the measurement from inside the simulator.</summary>
        IXcpServiceInstance InternalXcpService { get; set; }

        /// <summary>Gets or sets the XCP service for the measurement from outside the simulator.</summary>
        IXcpServiceInstance ExternalXcpService { get; set; }

        /// <summary>Gets the NV RAM data blocks.</summary>
        IReadOnlyElementCollection<INvRamDataBlock> NvRamDataBlocks { get; }

        /// <summary>Gets the VPU the software belongs to.</summary>
        IVpu Owner { get; }

        /// <summary>
        /// Adds a new DAQ raster.
        /// </summary>
        /// <returns>The raster.</returns>
        IOperatingSystemDaqRaster AddNewOperatingSystemDaqRaster();

        /// <summary>
        /// Adds an existing DAQ raster.
        /// </summary>
        /// <param name="raster">The raster.</param>
        void AddOperatingSystemDaqRaster(IOperatingSystemDaqRaster raster);

        /// <summary>
        /// Removes a DAQ raster.
        /// </summary>
        /// <param name="raster">The raster.</param>
        void RemoveOperatingSystemDaqRaster(IOperatingSystemDaqRaster raster);

        /// <summary>
        /// Adds a new NV RAM data block.
        /// </summary>
        /// <returns>The block.</returns>
        INvRamDataBlock AddNewNvRamDataBlock();

        /// <summary>
        /// Adds an existing NV RAM data block.
        /// </summary>
        /// <param name="block">The block.</param>
        void AddNewNvRamDataBlock(INvRamDataBlock block);

        /// <summary>
        /// Removes an NV RAM data block.
        /// </summary>
        /// <param name="block">The block.</param>
        void RemoveNewNvRamDataBlock(INvRamDataBlock block);
    }
}
