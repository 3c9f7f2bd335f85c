using System;
using System.Collections.Generic;
using System.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;

namespace torneTec.Veos.Common.Libraries.BuilderCore.Output
{
    /// <summary>
    /// Writes lines to a log file. The file is started anew the first time this program opens it.
    /// </summary>
    internal class LogWriter : ILogWriter
    {
        #region Fields

        private static readonly Dictionary<string, LogWriter> OpenLogs = new Dictionary<string, LogWriter>(StringComparer.Ordinal);

        private readonly string path;

        #endregion

        #region Constructors

        private LogWriter(string path)
        {
            this.path = path;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, string.Empty);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens a log file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>The log.</returns>
        public static LogWriter Open(string path)
        {
            string fullPath = Path.GetFullPath(path);
            lock (OpenLogs)
            {
                LogWriter log;
                if (!OpenLogs.TryGetValue(fullPath, out log))
                {
                    log = new LogWriter(fullPath);
                    OpenLogs.Add(fullPath, log);
                }

                return log;
            }
        }

        /// <summary>
        /// Appends a line to the log file.
        /// </summary>
        /// <param name="line">The line.</param>
        public void WriteLine(string line)
        {
            lock (this)
            {
                File.AppendAllText(this.path, line + Environment.NewLine);
            }
        }

        #endregion
    }
}
