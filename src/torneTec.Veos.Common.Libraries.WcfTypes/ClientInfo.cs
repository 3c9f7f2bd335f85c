using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes a client that connects to the simulator kernel (the data contract of <see cref="IClientInfo"/>).
    /// </summary>
    [DataContract]
    public class ClientInfo : IClientInfo
    {
    }
}
