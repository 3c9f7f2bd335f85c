using System.Xml.Serialization;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    /// <summary>
    /// Represents the base functionality for idealized bus controllers.
    /// </summary>
    internal class IdealizedBusController : BusControllerBase
    {
        /// <summary>
        /// Creates a new instance of class <see cref="IdealizedBusController" />.
        /// </summary>
        /// <param name="protocolType">The bus controller type.</param>
        public IdealizedBusController(BusProtocolType protocolType)
            : base(protocolType)
        {
        }
    }
}
