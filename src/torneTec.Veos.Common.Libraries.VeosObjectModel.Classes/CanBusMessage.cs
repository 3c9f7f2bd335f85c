using System.Xml.Serialization;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    /// <summary>
    /// Represents a CAN bus message info.
    /// </summary>
    internal class CanBusMessage : BusMessage, ICanBusMessage
    {
        /// <inheritdoc />
        public bool IsExtended { get; set; }
    }
}
