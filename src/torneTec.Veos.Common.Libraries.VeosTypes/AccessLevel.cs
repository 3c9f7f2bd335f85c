namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// Names the access level a client of the simulator has. The simulator kernel that defines its values is not part of this program;
    /// only its service contract (WcfTypes) names the type.
    /// </summary>
    public enum AccessLevel
    {
    }
}
