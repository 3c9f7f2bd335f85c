/*
 * Read-only arrays of custom function names, one per lifecycle group, filled from the configured
 * lifecycle phases.
 */
namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator
{
    public interface ITargetBaseStartupBehavior
    {
        string[] InitializationFunctions { get; }

        string[] StartupFunctions { get; }

        string[] TerminationFunctions { get; }

        string[] ShutdownFunctions { get; }

        string[] RunFunctions { get; }
    }
}
