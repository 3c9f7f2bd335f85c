namespace torneTec.Veos.Common.Libraries.BuilderTypes.Output
{
    /// <summary>
    /// Writes lines to a log.
    /// </summary>
    public interface ILogWriter
    {
        /// <summary>
        /// Writes a line to the log.
        /// </summary>
        /// <param name="line">The line.</param>
        void WriteLine(string line);
    }
}
