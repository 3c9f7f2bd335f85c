// Stand-in for SystemDesk's Container Manager API (ContainerApi): the workflow scopes. Written from the calls of
// TargetLink's container import/export handler (002); it is not SystemDesk's code.
namespace torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerWorkflow.V110
{
    /// <summary>
    /// The scope a workflow default is asked for.
    /// </summary>
    public enum ScopeEnum
    {
        /// <summary>Containers exchanged in every workflow (software component containers).</summary>
        Global = 0,

        /// <summary>Containers of an ECU configuration (V-ECU implementation containers).</summary>
        AUTOSAR_ECUC = 1
    }
}
