namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes the properties of a running simulation. Only the service contract of the simulator kernel names it; the kernel is not part of this program.
    /// </summary>
    public interface ISimulationProperties
    {
    }
}
