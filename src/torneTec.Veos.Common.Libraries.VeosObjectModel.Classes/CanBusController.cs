using System.Xml.Serialization;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Enums;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    /// <summary>
    /// Represents a CAN bus controller.
    /// </summary>
    internal class CanBusController : BusControllerBase, ICanBusController
    {
        /// <summary>
        /// Represents a new instance of <see cref="CanBusController" />.
        /// </summary>
        public CanBusController()
            : base(BusProtocolType.CAN)
        {
        }

        /// <inheritdoc />
        public CanBusOperationMode OperationMode
        {
            // This is a plain auto-property, so setting it raises no PropertyChanged event, unlike
            // the properties of ProjectConfiguration.
            get; set;
        }

        /// <inheritdoc />
        public bool IsExtended { get; set; }
    }
}
