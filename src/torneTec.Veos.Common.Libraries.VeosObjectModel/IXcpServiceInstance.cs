using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// An XCP-on-TCP/IP service of the target software of a VPU.
    /// </summary>
    public interface IXcpServiceInstance : ISimulationObject, IValidatableObject
    {
        /// <summary>Gets or sets the TCP port of the service.</summary>
        ushort TcpPort { get; set; }

        /// <summary>Gets or sets the size of the TCP packets the service receives.</summary>
        uint TcpPacketSize { get; set; }

        /// <summary>Gets the target software the service belongs to.</summary>
        ITargetSoftware Owner { get; }
    }
}
