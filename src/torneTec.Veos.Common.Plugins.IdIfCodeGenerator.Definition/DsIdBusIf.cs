/*
 * Declares the configuration shape of an idealized bus interface module. The module interface
 * exposes one general container and two container collections, one of PDUs and one of simulated
 * controllers. Each PDU points back to its controllers through string references and to a shared
 * PDU through a single string. Two enums fix the simulated protocol (LIN or FlexRay) and the PDU
 * direction. Each property carries a Description attribute holding its user-facing help text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition
{
    /// <summary>
    /// The string given to DefinitionRef is the definition path this module interface is tied to.
    /// </summary>
    [DefinitionRef("/torneTec_VEOS/DsIdBusIf")]
    public interface IDsIdBusIf : IModule
    {
        [Description("Contains general configuration information.")]
        IDsIdBusIfGeneral DsIdBusIfGeneral { get; }

        [Description("Contains information about a transferred protocol data unit.")]
        IContainers<IDsIdBusIfPdu> DsIdBusIfPdu { get; }

        [Description("Contains any information required about the simulated bus controller")]
        IContainers<IDsIdBusIfIdealizedController> DsIdBusIfIdealizedController { get; }
    }

    [Description("The protocol which is simulated by this controller.\r\n\r\nLIN:       Simulate a LIN bus using the idealized bus protocol.\r\nFlexRay:   Simulate a FlexRay bus using the idealized bus protocol.")]
    public enum EnumDsIdBusIfSimulatedProtocol
    {
        /// <summary>
        /// Values are implicit, so LIN is 0 and FlexRay is 1, and reordering the members changes
        /// the stored numbers.
        /// </summary>
        LIN,
        FlexRay
    }

    public interface IDsIdBusIfGeneral : IModuleContainer
    {
        [Description("Enables or disables the support for the development error tracer BSW module (Det).")]
        bool DsIdBusIfDevErrorDetect { get; set; }
    }

    public interface IDsIdBusIfIdealizedController : IModuleContainer
    {
        [Description("The name of the physical channel the controller is connected to.")]
        string DsIdBusIfConnectedChannelName { get; set; }

        [Description("The protocol which is simulated by this controller.\r\n\r\nLIN:       Simulate a LIN bus using the idealized bus protocol.\r\nFlexRay:   Simulate a FlexRay bus using the idealized bus protocol.")]
        EnumDsIdBusIfSimulatedProtocol DsIdBusIfSimulatedProtocol { get; set; }

        [Description("The speed of the physical channel the controller is connected to in bits per second.")]
        long DsIdBusIfConnectedChannelSpeed { get; set; }
    }

    [Description("The direction of the transferred PDU")]
    public enum EnumDsIdBusIfPduDirection
    {
        /// <summary>
        /// Values are implicit, so TX is 0 and RX is 1, and reordering them changes the numbers.
        /// </summary>
        TX,
        RX
    }

    public interface IDsIdBusIfPdu : IModuleContainer
    {
        [Description("The direction of the transferred PDU")]
        EnumDsIdBusIfPduDirection DsIdBusIfPduDirection { get; set; }

        [Description("The handle id of the transferred PDU")]
        long DsIdBusIfPduHandleId { get; set; }

        [Description("The name of the transferred PDU in the target layer")]
        string DsIdBusIfTargetPduName { get; set; }

        [Description("Reference to the Controller which sends or receives this PDU")]
        IParameters<string> DsIdBusIfControllerReference { get; }

        [Description("Reference to the global Pdu structure to allow harmonization of handle IDs in the COM-Stack.")]
        string DsIdBusIfPduReference { get; set; }
    }
}
