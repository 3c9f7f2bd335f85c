using torneTec.Veos.Common.Libraries.BuilderTypes.Output;

namespace torneTec.Veos.Common.Libraries.BuilderCore.Output
{
    /// <summary>
    /// Gives the log files of the builder, as its logging preferences ask for them: a log is written whenever its
    /// preferences create a log file, whatever their detail level, so that a silent build still keeps its log.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Gets the log of the build process, or null if none is written.
        /// </summary>
        public static ILogWriter BuildLog
        {
            get { return GetLog(BuilderCore.Default.Preferences.BuildProcessLogging); }
        }

        /// <summary>
        /// Gets the log of the code generation, or null if none is written.
        /// </summary>
        public static ILogWriter CodeGenerationLog
        {
            get { return GetLog(BuilderCore.Default.Preferences.CodeGenerationLogging); }
        }

        private static ILogWriter GetLog(LoggingPreferences preferences)
        {
            if (!preferences.CreateLogFile || string.IsNullOrEmpty(preferences.LogFilePath))
            {
                return null;
            }

            return LogWriter.Open(preferences.LogFilePath);
        }
    }
}
