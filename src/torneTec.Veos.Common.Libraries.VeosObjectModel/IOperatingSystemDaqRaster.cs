namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A DAQ raster of the operating system of a VPU: the measurement raster of one task.
    /// </summary>
    public interface IOperatingSystemDaqRaster : INamedSimulationObject
    {
        /// <summary>Gets or sets the rate of the raster in seconds.</summary>
        double Rate { get; set; }

        /// <summary>Gets or sets the index of the raster.</summary>
        uint RasterIndex { get; set; }
    }
}
