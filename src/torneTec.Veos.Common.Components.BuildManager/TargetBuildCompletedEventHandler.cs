using torneTec.Veos.Common.Libraries.BuilderTypes.Build;

namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// Handles the end of the build of one target.
    /// </summary>
    /// <param name="targetBuilder">The builder of the target.</param>
    /// <param name="buildResultState">The result of the build.</param>
    /// <param name="buildResult">The files the build produced; null unless it succeeded.</param>
    public delegate void TargetBuildCompletedEventHandler(ITargetBuilder targetBuilder, BuildResultState buildResultState, IBuildResult buildResult);
}
