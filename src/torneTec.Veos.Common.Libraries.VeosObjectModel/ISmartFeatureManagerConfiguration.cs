namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The smart features the target software of a VPU has.
    /// </summary>
    public interface ISmartFeatureManagerConfiguration : ISimulationObject
    {
        /// <summary>Gets or sets whether the software has the DsDaq service.</summary>
        bool HasDsDaq { get; set; }

        /// <summary>Gets or sets whether the software has the motion service.</summary>
        bool HasMotionService { get; set; }

        /// <summary>Gets or sets whether the software has real-time testing.</summary>
        bool HasRealTimeTesting { get; set; }
    }
}
