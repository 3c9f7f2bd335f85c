using Xunit;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The tests that create module classes. They run one after the other (003's WrapperGenerator cache is not
    /// thread-safe) and after the parallel tests: the build manager's post-build step changes the process's current
    /// directory to a build folder that its tests then delete, and a wrapper compiled meanwhile (mcs, started in
    /// that directory) fails.
    /// </summary>
    [CollectionDefinition("WrapperGenerator", DisableParallelization = true)]
    public class WrapperGeneratorCollection
    {
    }
}
