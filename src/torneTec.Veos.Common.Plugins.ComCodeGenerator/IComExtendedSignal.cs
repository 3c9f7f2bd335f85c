using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator
{
    /// <summary>
    /// A signal or signal group that an I-PDU references, with its transmission and notification settings.
    /// </summary>
    public interface IComExtendedSignal : IComBasicSignal
    {
        /// <summary>
        /// Gets the action performed when an invalid value is received.
        /// </summary>
        EnumComDataInvalidAction? DataInvalidAction { get; }

        /// <summary>
        /// Gets whether writing the signal can trigger the transmission of its I-PDU.
        /// </summary>
        EnumComTransferProperty TransferProperty { get; }

        /// <summary>
        /// Gets the function called when the transmission failed.
        /// </summary>
        string ErrorNotification { get; }

        /// <summary>
        /// Gets the function called when the signal was sent or received.
        /// </summary>
        string Notification { get; }

        /// <summary>
        /// Gets the function called when the deadline monitoring timed out.
        /// </summary>
        string TimeoutNotification { get; }

        /// <summary>
        /// Gets the first deadline monitoring timeout.
        /// </summary>
        long? FirstTimeoutFactor { get; }

        /// <summary>
        /// Gets the deadline monitoring timeout.
        /// </summary>
        long? TimeoutFactor { get; }

        /// <summary>
        /// Gets a value indicating whether the signal or one of its group signals has a filter.
        /// </summary>
        bool HasFilter { get; }
    }
}
