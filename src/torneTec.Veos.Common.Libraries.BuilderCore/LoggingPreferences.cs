using torneTec.Veos.Common.Libraries.BuilderTypes.Output;

namespace torneTec.Veos.Common.Libraries.BuilderCore
{
    /// <summary>
    /// How one kind of builder output is shown and logged.
    /// </summary>
    public class LoggingPreferences
    {
        /// <summary>
        /// Creates the preferences: shown normally, no log file.
        /// </summary>
        public LoggingPreferences()
        {
            this.DisplayDetailLevel = VerbosityLevel.Normal;
            this.LogFileDetailLevel = VerbosityLevel.Normal;
        }

        /// <summary>Gets or sets whether a log file is written.</summary>
        public bool CreateLogFile { get; set; }

        /// <summary>Gets or sets the path of the log file.</summary>
        public string LogFilePath { get; set; }

        /// <summary>Gets or sets how much is shown.</summary>
        public VerbosityLevel DisplayDetailLevel { get; set; }

        /// <summary>Gets or sets how much is logged.</summary>
        public VerbosityLevel LogFileDetailLevel { get; set; }
    }
}
