namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// Names a setting of the simulation. The simulator kernel that defines its values is not part of this program;
    /// only its service contract (WcfTypes) names the type.
    /// </summary>
    public enum SimulationSetting
    {
    }
}
