using System.Drawing;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A port of a VPU, through which it exchanges signals with other VPUs.
    /// </summary>
    public interface IVpuPortBase : INamedSimulationObject
    {
        /// <summary>Gets the VPU the port belongs to.</summary>
        IVpu Owner { get; }

        /// <summary>Gets or sets the direction of the port.</summary>
        VpuPortDirection Direction { get; set; }

        /// <summary>Gets or sets the index the port (its first element) is accessed with.</summary>
        uint AccessIndex { get; set; }

        /// <summary>Gets the icon of the port.</summary>
        Image TypeIcon { get; }

        /// <summary>Gets or sets the transmission function of the port.</summary>
        VpuPortTransmissionFunction TransmissionFunction { get; set; }

        /// <summary>Gets or sets the unit of the signal.</summary>
        string Unit { get; set; }

        /// <summary>Gets or sets the description of the port.</summary>
        string Description { get; set; }

        /// <summary>Gets or sets where the port comes from.</summary>
        string Origin { get; set; }
    }
}
