namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes a client that connects to the simulator kernel. Only the service contract of the simulator kernel names it; the kernel is not part of this program.
    /// </summary>
    public interface IClientInfo
    {
    }
}
