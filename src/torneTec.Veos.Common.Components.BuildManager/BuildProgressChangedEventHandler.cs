namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// Handles a change of the build's progress.
    /// </summary>
    /// <param name="progressValue">The progress, 0..100.</param>
    public delegate void BuildProgressChangedEventHandler(int progressValue);
}
