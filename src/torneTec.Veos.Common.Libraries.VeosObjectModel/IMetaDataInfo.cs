using System;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The meta information of a simulation system or VPU.
    /// </summary>
    public interface IMetaDataInfo : ISimulationObject
    {
        /// <summary>Gets the simulation system the information belongs to.</summary>
        ISimulationSystem Owner { get; }

        /// <summary>Gets or sets the author.</summary>
        string Author { get; set; }

        /// <summary>Gets or sets the description.</summary>
        string Description { get; set; }

        /// <summary>Gets or sets the date of generation.</summary>
        DateTime GenerationDate { get; set; }
    }
}
