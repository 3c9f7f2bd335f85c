/*
 * Declares the shared PDU configuration. The EcuC module holds PDU collections, each collection
 * holds PDU containers, and each PDU carries its length and an optional frame-mapping reference.
 * The module interface carries a refined definition path and a definition path.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition
{
    [RefinedDefinitionRef("/AUTOSAR/EcuC")]
    [DefinitionRef("/torneTec_Sim/EcuC")]
    public interface IEcuC : IModule
    {
        [Description("Collection of all Pdu objects flowing through the Com-Stack.")]
        IContainers<IPduCollection> PduCollection { get; }
    }

    public interface IPduCollection : IModuleContainer
    {
        [Description("One Pdu flowing through the COM-Stack.\r\n                                This Pdu is used by all Com-Stack modules to aggree on referencing the same Pdu.")]
        IContainers<IPdu> Pdu { get; }
    }

    public interface IPdu : IModuleContainer
    {
        /// <summary>
        /// The length is in bits, not bytes, so 64 here means 8 bytes.
        /// </summary>
        [Description("Length in bits of the Pdu.")]
        long PduLength { get; set; }
        [Description("Optional reference to the PduToFrameMapping from the SystemTemplate which this Pdu represents.")]
        string SysTPduToFrameMappingRef { get; set; }
    }
}
