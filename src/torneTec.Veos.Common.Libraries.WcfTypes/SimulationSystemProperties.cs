using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes the properties of a downloaded simulation system (the data contract of <see cref="ISimulationSystemProperties"/>).
    /// </summary>
    [DataContract]
    public class SimulationSystemProperties : ISimulationSystemProperties
    {
    }
}
