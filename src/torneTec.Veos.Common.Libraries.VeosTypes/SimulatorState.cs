namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// Names the state of the simulator. The simulator kernel that defines its values is not part of this program;
    /// only its service contract (WcfTypes) names the type.
    /// </summary>
    public enum SimulatorState
    {
    }
}
