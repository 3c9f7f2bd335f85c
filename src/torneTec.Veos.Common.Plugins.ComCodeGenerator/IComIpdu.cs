using System.Collections.Generic;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator
{
    /// <summary>
    /// An I-PDU of the Com module view.
    /// </summary>
    public interface IComIpdu : IComItem
    {
        /// <summary>
        /// Gets whether the signal notifications are called at once or in the next main function.
        /// </summary>
        EnumComIPduSignalProcessing? SignalProcessing { get; }

        /// <summary>
        /// Gets the function called before the I-PDU is sent.
        /// </summary>
        string Callout { get; }

        /// <summary>
        /// Gets the handle id of the I-PDU.
        /// </summary>
        long HandleId { get; }

        /// <summary>
        /// Gets the size of the I-PDU in bytes.
        /// </summary>
        long Size { get; }

        /// <summary>
        /// Gets the deadline monitoring timeout (the least timeout factor of the signals; 0: none).
        /// </summary>
        long TimeOutFactor { get; }

        /// <summary>
        /// Gets the first deadline monitoring timeout.
        /// </summary>
        long TimeOutInitFactor { get; }

        /// <summary>
        /// Gets the signals and signal groups of the I-PDU.
        /// </summary>
        ICollection<IComExtendedSignal> SignalRef { get; }
    }
}
