using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes a variable of a VPU that the simulator kernel stimulates (the data contract of <see cref="IStimulusVariable"/>).
    /// </summary>
    [DataContract]
    public class StimulusVariable : IStimulusVariable
    {
    }
}
