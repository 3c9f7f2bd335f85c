namespace torneTec.Veos.Common.Libraries.BuilderCore
{
    /// <summary>
    /// The preferences of the builder.
    /// </summary>
    public class BuilderPreferences
    {
        /// <summary>
        /// Creates the preferences.
        /// </summary>
        public BuilderPreferences()
        {
            this.CodeGenerationLogging = new LoggingPreferences();
            this.BuildProcessLogging = new LoggingPreferences();
        }

        /// <summary>Gets how the messages of the code generation are shown and logged.</summary>
        public LoggingPreferences CodeGenerationLogging { get; private set; }

        /// <summary>Gets how the output of the build process (make, compiler) is shown and logged.</summary>
        public LoggingPreferences BuildProcessLogging { get; private set; }
    }
}
