using System.Drawing;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// An element of a VPU port: one signal value.
    /// </summary>
    public interface IVpuPortDataElement : INamedSimulationObject, IValidatableObject
    {
        /// <summary>Gets the index the element is accessed with.</summary>
        uint InternalAccessIndex { get; }

        /// <summary>Gets the index of the element in its port.</summary>
        uint ElementIndex { get; }

        /// <summary>Gets or sets whether the element is connected.</summary>
        bool IsConnected { get; set; }

        /// <summary>Gets or sets the element this element receives from.</summary>
        IVpuPortDataElement SourceElementReference { get; set; }

        /// <summary>Gets or sets the initial value of the element.</summary>
        double InitialValue { get; set; }

        /// <summary>Gets the port the element belongs to.</summary>
        IVpuPortBase Owner { get; }

        /// <summary>Gets the icon of the element.</summary>
        Image TypeIcon { get; }
    }
}
