namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// Names why a simulation has completed. The simulator kernel that defines its values is not part of this program;
    /// only its service contract (WcfTypes) names the type.
    /// </summary>
    public enum SimulationCompletionReason
    {
    }
}
