using torneTec.Veos.Common.Libraries.VeosObjectModel.Enums;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A CAN bus controller.
    /// </summary>
    public interface ICanBusController : IBusController
    {
        /// <summary>Gets or sets the operation mode.</summary>
        CanBusOperationMode OperationMode { get; set; }

        /// <summary>Gets or sets whether the controller uses extended identifiers.</summary>
        bool IsExtended { get; set; }
    }
}
