using System;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;

namespace torneTec.Veos.Common.Libraries.BuilderCore
{
    /// <summary>
    /// The central access point of the builder: its output, its message forwarder and its preferences.
    /// </summary>
    public class BuilderCore
    {
        #region Fields

        private static readonly BuilderCore DefaultInstance = new BuilderCore();

        #endregion

        #region Constructors

        private BuilderCore()
        {
            this.OutputMethod = Console.Write;
            this.MessageForwarder = new MessageForwarder();
            this.Preferences = new BuilderPreferences();
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Writes text to the output of the builder.
        /// </summary>
        /// <param name="text">The text.</param>
        public delegate void TextWriterDelegate(string text);

        #endregion

        #region Properties

        /// <summary>Gets the builder of this program.</summary>
        public static BuilderCore Default
        {
            get { return DefaultInstance; }
        }

        /// <summary>Gets or sets where the output of the builder is written to.</summary>
        public TextWriterDelegate OutputMethod { get; set; }

        /// <summary>Gets the message forwarder of the builder.</summary>
        public MessageForwarder MessageForwarder { get; private set; }

        /// <summary>Gets the preferences of the builder.</summary>
        public BuilderPreferences Preferences { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes an empty line to the output.
        /// </summary>
        public void WriteLineToOutput()
        {
            this.Write(Environment.NewLine);
        }

        /// <summary>
        /// Writes a line to the output.
        /// </summary>
        /// <param name="text">The line.</param>
        /// <param name="buildProcessOutput">Whether the line is output of the build process, which is shown only if the
        /// build process logging does not display silently.</param>
        public void WriteLineToOutput(string text, bool buildProcessOutput)
        {
            if (!buildProcessOutput || this.Preferences.BuildProcessLogging.DisplayDetailLevel != VerbosityLevel.Silent)
            {
                this.Write(text + Environment.NewLine);
            }
        }

        /// <summary>
        /// Writes a line of a module to the output.
        /// </summary>
        /// <param name="moduleName">The name of the module.</param>
        /// <param name="text">The line.</param>
        /// <param name="buildProcessOutput">Whether the line is output of the build process.</param>
        public void WriteLineToOutput(string moduleName, string text, bool buildProcessOutput)
        {
            this.WriteLineToOutput(moduleName + " \t: " + text, buildProcessOutput);
        }

        #endregion

        #region Private Methods

        private void Write(string text)
        {
            TextWriterDelegate output = this.OutputMethod;
            if (output != null)
            {
                output(text);
            }
        }

        #endregion
    }
}
