namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// Handles the end of a build.
    /// </summary>
    /// <param name="buildResultState">The result of the build.</param>
    /// <param name="responseMessage">A text that sums the build up.</param>
    public delegate void BuildCompletedEventHandler(BuildResultState buildResultState, string responseMessage);
}
