namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// A message of a CAN bus.
    /// </summary>
    public interface ICanBusMessage : IBusMessage
    {
        /// <summary>Gets or sets whether the message has an extended identifier.</summary>
        bool IsExtended { get; set; }
    }
}
