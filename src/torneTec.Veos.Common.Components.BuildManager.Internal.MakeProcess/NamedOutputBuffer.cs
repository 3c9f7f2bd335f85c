/*
 * Accumulates one redirected stream's text in memory and records, in Closed, whether that stream
 * has ended. ResetLogs prepares for a new run by clearing the text and deleting the previous log
 * file. Save then writes the text to a file with the fixed name in the given directory. The class
 * has no locking of its own, so MakeProcess serializes access around it.
 */
using System;
using System.IO;
using System.Text;
using torneTec.Veos.Common.Components.BuildManager.Messages;

namespace torneTec.Veos.Common.Components.BuildManager.Internal.MakeProcess
{
    internal sealed class NamedOutputBuffer
    {
        #region Private fields

        private readonly StringBuilder buffer;
        private readonly string targetFile;

        #endregion

        #region Properties

        public StringBuilder Buffer
        {
            get
            {
                return buffer;
            }
        }

        /// <summary>
        /// Set by MakeProcess when the stream delivers its final null line or a stop is requested;
        /// while it is false, Save writes nothing.
        /// </summary>
        public bool Closed { get; set; }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedOutputBuffer"/> class.
        /// </summary>
        /// <param name="targetFileName">
        /// Name of the target file.
        /// </param>
        public NamedOutputBuffer(string targetFileName)
        {
            targetFile = targetFileName;
            buffer = new StringBuilder();

            Closed = false;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Resets the logs.
        /// </summary>
        /// <param name="logFileDirectory">The log file directory.</param>
        public void ResetLogs(string logFileDirectory)
        {
            // A failed delete is ignored. The stale file then stays until a later Save overwrites
            // it, since StreamWriter replaces an existing file.
            buffer.Clear();
            var logFilePath = Path.Combine(logFileDirectory, targetFile);
            if (File.Exists(logFilePath))
            {
                try
                {
                    File.Delete(logFilePath);
                }
                catch (Exception)
                {
                }
            }
            Closed = false;
        }

        /// <summary>
        /// Saves the specified log file directory.
        /// </summary>
        /// <param name="logFileDirectory">
        /// The log file directory.
        /// </param>
        public void Save(string logFileDirectory)
        {
            // Writing only after the stream has closed keeps a partial log from being saved. A
            // write failure submits LogFileSaveFailedMessage and is not rethrown.
            if(! Closed)
            {
                return;
            }

            try
            {
                using(TextWriter textWriter = new StreamWriter(Path.Combine(logFileDirectory, targetFile)))
                {
                    textWriter.WriteLine(Buffer.ToString());
                    textWriter.Flush();
                    textWriter.Close();
                }
            }
            catch(Exception)
            {
                new LogFileSaveFailedMessage().Submit();
            }
        }

        #endregion
    }
}
