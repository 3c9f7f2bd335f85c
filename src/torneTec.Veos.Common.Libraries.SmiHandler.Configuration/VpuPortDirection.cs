/*
 * InOut ports are copied both into and out of each generated task function.
 */
namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    public enum VpuPortDirection
    {
        In,
        Out,
        InOut
    }
}
