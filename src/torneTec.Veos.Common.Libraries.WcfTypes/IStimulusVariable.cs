namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes a variable of a VPU that the simulator kernel stimulates. Only the service contract of the simulator kernel names it; the kernel is not part of this program.
    /// </summary>
    public interface IStimulusVariable
    {
    }
}
