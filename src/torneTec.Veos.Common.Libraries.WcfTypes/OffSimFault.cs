using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// The fault that an operation of the simulator kernel service reports (see <see cref="OffSimFaultType"/>).
    /// Only the service contract names it; the kernel is not part of this program.
    /// </summary>
    [DataContract]
    public class OffSimFault
    {
    }
}
