using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition
{
    /// <summary>
    /// An I-PDU of the Com module: its size, direction and the signals and signal groups it carries.
    /// </summary>
    public interface IComIPdu : IModuleContainer
    {
        /// <summary>
        /// Gets the transmission settings of a sent I-PDU.
        /// </summary>
        [Description("Contains the transmission settings of an I-PDU that is sent.")]
        IContainers<IComTxIPdu> ComTxIPdu
        {
            get;
        }

        /// <summary>
        /// Gets or sets the identifier of the I-PDU in the lower layer (PDU router).
        /// </summary>
        [Description("The identifier of the I-PDU in the lower layer (PDU router).")]
        string ComTargetIPduName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the signal notifications of the I-PDU are called at once or in the next main function.
        /// </summary>
        [Description("Defines whether the signal notifications of the I-PDU are called at once (IMMEDIATE) or in the next main function (DEFERED).")]
        EnumComIPduSignalProcessing? ComIPduSignalProcessing
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the function called before the I-PDU is sent; it is not sent if the function returns false.
        /// </summary>
        [Description("The function called before the I-PDU is sent; the I-PDU is not sent if the function returns false.")]
        string ComIPduCallout
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the handle id of a received I-PDU.
        /// </summary>
        [Description("The handle id of a received I-PDU.")]
        long? ComIPduRxHandleId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size of the I-PDU in bytes.
        /// </summary>
        [Description("The size of the I-PDU in bytes.")]
        long ComIPduSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the I-PDU is sent or received.
        /// </summary>
        [Description("Defines whether the I-PDU is sent or received.")]
        EnumComIpduDirection ComIpduDirection
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the references to the signals of the I-PDU.
        /// </summary>
        [Description("References to the signals of the I-PDU.")]
        IParameters<string> ComIPduSignalRef
        {
            get;
        }

        /// <summary>
        /// Gets the references to the signal groups of the I-PDU.
        /// </summary>
        [Description("References to the signal groups of the I-PDU.")]
        IParameters<string> ComIPduSignalGroupRef
        {
            get;
        }
    }
}
