namespace torneTec.Veos.Common.Libraries.VeosCore.Diagnostic
{
    /// <summary>
    /// The diagnostics of the simulator libraries. The components import this namespace; none of its types is used in
    /// this program, so it holds only this description.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal static class NamespaceDoc
    {
    }
}
