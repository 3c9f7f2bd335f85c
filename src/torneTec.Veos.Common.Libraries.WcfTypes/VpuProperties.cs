using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes the properties of a VPU of a downloaded simulation system (the data contract of <see cref="IVpuProperties"/>).
    /// </summary>
    [DataContract]
    public class VpuProperties : IVpuProperties
    {
    }
}
