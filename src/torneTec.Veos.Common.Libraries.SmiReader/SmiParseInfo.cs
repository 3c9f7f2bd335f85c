using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.SmiReader
{
    /// <summary>
    /// What an SMI (model interface) file says about a model: its name, C files, variable description, timing
    /// events and ports.
    /// </summary>
    public class SmiParseInfo
    {
        /// <summary>
        /// Creates empty information.
        /// </summary>
        public SmiParseInfo()
        {
            this.HeaderFiles = new List<string>();
            this.SourceFiles = new List<string>();
            this.TimingEvents = new List<SmiParseTimingEvent>();
            this.Ports = new List<SmiParsePort>();
        }

        /// <summary>Gets or sets the name of the model.</summary>
        public string ModelName { get; set; }

        /// <summary>Gets or sets the header files that declare the model's functions and variables.</summary>
        public IEnumerable<string> HeaderFiles { get; set; }

        /// <summary>Gets or sets the C source files of the model, relative to the SMI file.</summary>
        public IEnumerable<string> SourceFiles { get; set; }

        /// <summary>Gets or sets the variable description (.a2l or .trc) of the model, or null.</summary>
        public string VariableDescription { get; set; }

        /// <summary>Gets or sets the timing events (tasks) of the model.</summary>
        public IEnumerable<SmiParseTimingEvent> TimingEvents { get; set; }

        /// <summary>Gets or sets the ports of the model.</summary>
        public IEnumerable<SmiParsePort> Ports { get; set; }
    }
}
