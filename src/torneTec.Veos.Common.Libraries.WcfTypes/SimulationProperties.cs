using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes the properties of a running simulation (the data contract of <see cref="ISimulationProperties"/>).
    /// </summary>
    [DataContract]
    public class SimulationProperties : ISimulationProperties
    {
    }
}
