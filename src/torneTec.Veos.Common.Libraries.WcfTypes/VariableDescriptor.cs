using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes a variable of a VPU whose address the simulator kernel determines (the data contract of <see cref="IVariableDescriptor"/>).
    /// </summary>
    [DataContract]
    public class VariableDescriptor : IVariableDescriptor
    {
    }
}
