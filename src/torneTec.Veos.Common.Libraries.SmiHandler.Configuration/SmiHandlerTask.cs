/*
 * A task is built for each timing event: the public values are reported to callers, the timing
 * event supplies the outputs and update function names, and TaskIndex fills the DAQ call.
 */
using torneTec.Veos.Common.Libraries.SmiReader;

namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    internal class SmiHandlerTask : ISmiHandlerTask
    {
        #region ISmiHandlerTask Members
        public string Name { get; set; }

        public double SampleTime { get; set; }

        public bool AutomaticStart { get; set; }
        #endregion

        #region Internal stuff
        internal SmiParseTimingEvent TimingEventIntern { get; set; }

        internal int TaskIndex { get; set; }
        #endregion
    }
}
