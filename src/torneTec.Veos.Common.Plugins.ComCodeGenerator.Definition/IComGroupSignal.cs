using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// A signal of a signal group.
    /// </summary>
    public interface IComGroupSignal : IModuleContainer
    {
        /// <summary>
        /// Gets or sets the endianness of the signal's network representation.
        /// </summary>
        [Description("Defines the endianness of the signal's network representation.")]
        EnumComSignalEndianess ComSignalEndianess
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the AUTOSAR type of the signal.
        /// </summary>
        [Description("The AUTOSAR type of the signal.")]
        EnumComSignalType ComSignalType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the n (in bytes) of the type UINT8[n]; ignored for other types.
        /// </summary>
        [Description("The n (in bytes: 1..8) of the type UINT8[n]. For other types it is ignored.")]
        long? ComSignalLength
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the function called when an invalidated signal is received.
        /// </summary>
        [Description("The function called when an invalidated signal is received.")]
        string ComInvalidNotification
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the starting position of the signal within the I-PDU (-1 if not set).
        /// </summary>
        [Description("Starting position of the signal within the I-PDU; -1 if not set.")]
        long ComBitPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size of the signal in bits.
        /// </summary>
        [Description("Size in bits.")]
        long ComBitSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the numerical value used as the id of the signal.
        /// </summary>
        [Description("The numerical value used as the ID.")]
        long ComHandleId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the filter of the signal.
        /// </summary>
        [Description("The filter of the signal.")]
        IContainers<IComFilter1> ComFilter
        {
            get;
        }

        /// <summary>
        /// Gets or sets the value that marks the signal as invalid.
        /// </summary>
        [Description("The value that marks the signal as invalid.")]
        long? ComSignalDataInvalidValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the initial value of the signal.
        /// </summary>
        [Description("Initial value for this signal. The default value is 0.")]
        long? ComSignalInitValue
        {
            get;
            set;
        }
    }
}
