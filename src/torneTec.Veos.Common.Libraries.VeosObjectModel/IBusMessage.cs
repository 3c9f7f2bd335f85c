using System.Drawing;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A message of a bus.
    /// </summary>
    public interface IBusMessage : INamedSimulationObject, IValidatableObject
    {
        /// <summary>Gets the bus the message belongs to.</summary>
        IBus Owner { get; }

        /// <summary>Gets or sets the frame identifier.</summary>
        uint FrameIdentifier { get; set; }

        /// <summary>Gets or sets the length of the message in bits.</summary>
        uint LengthInBit { get; set; }

        /// <summary>Gets the icon of the message.</summary>
        Image TypeIcon { get; }
    }
}
