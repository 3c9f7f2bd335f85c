using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes the data type of a variable of a VPU. Only the service contract of the simulator kernel names it; the kernel is not part of this program.
    /// </summary>
    [DataContract]
    public class DataTypeDescriptor
    {
    }
}
