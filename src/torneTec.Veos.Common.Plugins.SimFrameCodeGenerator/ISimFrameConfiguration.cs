/*
 * Exposes the module view the generator consumes; the generator reads PilBoardSpecification only
 * when HasPilBoardSpecification is true.
 */
namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator
{
    /// <summary>
    /// Simulation frame module view
    /// </summary>
    public interface ISimFrameConfiguration
    {
        ITargetBaseVpuPortsConfiguration TargetBaseVpuPortsConfiguration { get; }

        ITargetBaseConfiguration TargetBaseConfiguration { get; }

        ITargetBaseStartupBehavior StartupBehavior { get; }

        bool HasPilBoardSpecification { get; }

        IPilBoardSpecification PilBoardSpecification { get; }
    }
}
