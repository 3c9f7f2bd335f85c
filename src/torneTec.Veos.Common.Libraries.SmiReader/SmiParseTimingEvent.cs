namespace torneTec.Veos.Common.Libraries.SmiReader
{
    /// <summary>
    /// A timing event of an SMI model: a task that runs the model's functions at a sample time.
    /// </summary>
    public class SmiParseTimingEvent
    {
        /// <summary>Gets or sets the sample time in seconds.</summary>
        public double SampleTime { get; set; }

        /// <summary>Gets or sets the model's function that computes the outputs, or null.</summary>
        public string OutputsFunction { get; set; }

        /// <summary>Gets or sets the model's function that updates the states, or null.</summary>
        public string UpdateFunction { get; set; }
    }
}
