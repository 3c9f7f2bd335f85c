using System;
using System.Diagnostics;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// Writes diagnostic output of the simulator libraries: errors to the standard error stream, detailed lines to the
    /// trace listeners.
    /// </summary>
    public static class SimulatorOutput
    {
        /// <summary>
        /// Writes a line.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="mode">The kind of the line.</param>
        public static void WriteLine(string text, OutputMode mode)
        {
            if (mode == OutputMode.Detailed)
            {
                Trace.WriteLine(text);
            }
            else
            {
                Console.Error.WriteLine(text);
            }
        }

        /// <summary>
        /// Writes a line of a module.
        /// </summary>
        /// <param name="moduleName">The name of the module.</param>
        /// <param name="text">The text.</param>
        /// <param name="mode">The kind of the line.</param>
        public static void WriteLine(string moduleName, string text, OutputMode mode)
        {
            WriteLine(moduleName + ": " + text, mode);
        }
    }
}
