namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    /// <summary>
    /// Represents needed information about a single task
    /// </summary>
    public interface ISmiHandlerTask
    {
        /// <summary>
        /// Gets the name of the task
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the sample time
        /// </summary>
        double SampleTime { get; }

        /// <summary>
        /// Gets whether or not the task should be automatically activated
        /// </summary>
        bool AutomaticStart { get; }
    }
}
