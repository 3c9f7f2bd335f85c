/*
 * Holds the state that SmiHandler fills in step by step and that the application frame generator
 * reads. The public members expose the DAQ type, the generated file path, the tasks and the ports.
 * The internal members carry the parse result, target folder, header list and DAQ call template.
 * The constructor creates all three lists as List instances, which SmiHandler relies on when it
 * casts HeaderFiles to List<string>.
 */
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.SmiReader;

namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    internal class SmiHandlerConfiguration : ISmiHandlerConfiguration
    {
        public SmiHandlerConfiguration()
        {
            TasksIntern = new List<ISmiHandlerTask>();
            VpuPortsIntern = new List<ISmiHandlerVpuPort>();
            HeaderFiles = new List<string>();
        }

        #region ISmiHandlerConfiguration Members
        public DaqType DaqType { get; set; }

        public string PathToApplicationFrameFile { get; set; }

        public IEnumerable<ISmiHandlerTask> Tasks
        {
            get { return TasksIntern; }
        }

        public IEnumerable<ISmiHandlerVpuPort> VpuPorts
        {
            get { return VpuPortsIntern; }
        }
        #endregion

        #region Internal stuff
        /// <summary>
        /// A format string whose {0} receives the task index; an empty value means no DAQ call is
        /// emitted.
        /// </summary>
        internal string DaqServiceCall { get; set; }

        internal IList<ISmiHandlerTask> TasksIntern { get; private set; }

        internal IList<ISmiHandlerVpuPort> VpuPortsIntern { get; private set; }

        internal SmiParseInfo ParseInfo { get; set; }

        internal IList<string> HeaderFiles { get; private set; }

        internal string TargetDirectory { get; set; }
        #endregion
    }
}
