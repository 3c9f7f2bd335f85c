/*
 * Builds an SmiHandler configuration from a parse result and then writes the application frame
 * file from it. GetConfiguration fills one shared configuration in a fixed order: header files,
 * DAQ choice, one task per timing event, one port per parsed port. The generator runs last because
 * it reads all of these. The returned configuration carries the written file's path.
 */
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.SmiHandler.Configuration;
using torneTec.Veos.Common.Libraries.SmiHandler.Generators;
using torneTec.Veos.Common.Libraries.SmiReader;
namespace torneTec.Veos.Common.Libraries.SmiHandler
{
    /// <summary>
    /// This class starts the SMI process
    /// </summary>
    public class SmiHandler
    {
        /// <summary>
        /// Returns a configuration
        /// </summary>
        public ISmiHandlerConfiguration GetConfiguration(SmiParseInfo parseInfo, string targetDirectory)
        {
            var configuration = new SmiHandlerConfiguration { ParseInfo = parseInfo, TargetDirectory = targetDirectory };

            // Oh boy, we have to go...
            CreateGeneralInformations(configuration);
            // Runs after the general headers, so any DAQ header is included after the platform
            // headers.
            CreateDaqInformations(configuration);
            CreateTaskInformations(configuration);
            CreateVpuPortInformations(configuration);

            // ...generate this shit!
            ApplicationFrameCodeGenerator.CreateApplicationFrameFile(configuration);

            // Done
            return configuration;
        }

        private void CreateGeneralInformations(SmiHandlerConfiguration configuration)
        {
            // Add header files
            ((List<string>)configuration.HeaderFiles).AddRange(configuration.ParseInfo.HeaderFiles);
            // The cast above holds because the constructor creates HeaderFiles as a List<string>;
            // parse-info headers come first, then these three fixed headers.
            configuration.HeaderFiles.Add("Platform_Types.h");
            configuration.HeaderFiles.Add("Osim.h");
            configuration.HeaderFiles.Add("Os.h");
        }

        private void CreateDaqInformations(SmiHandlerConfiguration configuration)
        {
            // Defaults to no DAQ with an empty call, which makes the generator skip the DAQ
            // section; blank, null or unrecognized descriptions keep these defaults.
            configuration.DaqType = DaqType.NoDaq;
            configuration.DaqServiceCall = string.Empty;
            if (!string.IsNullOrWhiteSpace(configuration.ParseInfo.VariableDescription))
            {
                // Case-insensitive extension check: model.A2L selects DsXcp and model.trc selects
                // DsDaq; each branch also adds its own header.
                if (configuration.ParseInfo.VariableDescription.EndsWith(".a2l", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    configuration.DaqType = DaqType.DsXcp;
                    configuration.DaqServiceCall = "DSXCP_service({0});";
                    configuration.HeaderFiles.Add("xcp_prot.h");
                }

                if (configuration.ParseInfo.VariableDescription.EndsWith(".trc", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    configuration.DaqType = DaqType.DsDaq;
                    configuration.DaqServiceCall = "DsDaq_Service(Osim_ApplicationId, {0} + 1, Osim_CurrentSimulationTime);";
                    configuration.HeaderFiles.Add("DsDaq.h");
                }
            }
        }

        private void CreateTaskInformations(SmiHandlerConfiguration configuration)
        {
            // Indices start at 0 and follow timing event order, so the second event becomes Task1
            // with TaskIndex 1.
            var taskIndex = 0;
            foreach (SmiParseTimingEvent timingEvent in configuration.ParseInfo.TimingEvents)
            {
                var task = new SmiHandlerTask
                {
                    Name = "Task" + taskIndex,
                    SampleTime = timingEvent.SampleTime,
                    AutomaticStart = true,
                    TimingEventIntern = timingEvent,
                    TaskIndex = taskIndex
                };
                configuration.TasksIntern.Add(task);
                ++taskIndex;
            }
        }

        private void CreateVpuPortInformations(SmiHandlerConfiguration configuration)
        {
            foreach (SmiParsePort parsePort in configuration.ParseInfo.Ports)
            {
                // Scalar ports get one init value; an array port of width 4 gets four, all zero
                // because new double arrays default to 0.0.
                int initValuesCount = parsePort.ArrayWidth != null ? parsePort.ArrayWidth.Value : 1;
                var vpuPort = new SmiHandlerVpuPort
                {
                    Name = parsePort.Name, Direction = parsePort.Direction, InitValues = new double[initValuesCount], PortIntern = parsePort
                };
                configuration.VpuPortsIntern.Add(vpuPort);
            }
        }
    }
}
