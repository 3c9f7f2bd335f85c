using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator
{
    /// <summary>
    /// A signal of the Com module view: a signal, a group signal or a signal group as a whole.
    /// </summary>
    public interface IComBasicSignal : IComItem
    {
        /// <summary>
        /// Gets the endianness of the signal's network representation.
        /// </summary>
        EnumComSignalEndianess Endianness { get; }

        /// <summary>
        /// Gets the AUTOSAR type of the signal.
        /// </summary>
        EnumComSignalType Type { get; }

        /// <summary>
        /// Gets the value that marks the signal as invalid.
        /// </summary>
        long? DataInvalidValue { get; }

        /// <summary>
        /// Gets the initial value.
        /// </summary>
        long? InitValue { get; }

        /// <summary>
        /// Gets the length in bytes of a UINT8_N signal.
        /// </summary>
        long? Length { get; }

        /// <summary>
        /// Gets the function called when an invalidated signal is received.
        /// </summary>
        string InvalidNotification { get; }

        /// <summary>
        /// Gets the starting position of the signal within the I-PDU.
        /// </summary>
        long BitPosition { get; }

        /// <summary>
        /// Gets the size of the signal in bits.
        /// </summary>
        long BitSize { get; }

        /// <summary>
        /// Gets the handle id of the signal.
        /// </summary>
        long HandleId { get; }

        /// <summary>
        /// Gets the filter algorithm of the signal, null if it has no filter.
        /// </summary>
        EnumComFilterAlgorithm? FilterAlgorith { get; }
    }
}
