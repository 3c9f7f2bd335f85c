/*
 * Runs the frame code generators (SimFrame, Dap, SmartFeatureManagers) end to end through the code
 * generation controller, using the CodeGenerationRunner helpers. Arrange loads the three value
 * files into one ModuleManager. Generation writes code into a new folder, and each job that
 * supports it then updates a VPU topology. The success test checks the generated file names, the
 * variable descriptions, the ports and services in the topology, and finally compiles the sources
 * with a check file. The failure test damages each value file and expects each generator's own
 * message and no results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Components.CodeGenerationController.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The code generators of the VPU frame (SimFrame, Dap, SmartFeatureManagers) through the controller, as the
    /// system builder runs them: modules loaded from their definitions and values, code generated into a folder,
    /// the VPU topology updated.
    /// </summary>
    public class FrameGeneratorTests
    {
        [Fact]
        public void FrameValuesGiveTheFrameFilesVariablesAndPortsAndTheFilesCompile()
        {
            ICodeGenerationArranger arranger = Arrange(new ModuleManager(), Values("DsSimFrame.arxml"), Values("Dap.arxml"), Values("DsSFMC.arxml"));
            string folder = NewFolder();
            // Materialized once because the results are queried several times below.
            List<IGenerationResult> results = arranger.StartCodeGeneration(folder).ToList();

            // The names are sorted ordinally so the expected order does not depend on culture or
            // on the order of the generators.
            Assert.Equal(
                new[] { "Dap_Cfg.c", "Dap_Cfg.h", "Osim.c", "Osim_Cfg.h", "Osim_States.c", "Osim_States.h", "Osim_VpuPorts.c", "Osim_VpuPorts.h", "SmartFeatureManagers_Cfg.h" },
                results.SelectMany(result => result.CodeFiles).Select(file => file.Name).OrderBy(name => name, StringComparer.Ordinal));

            // Results are told apart by the ReadableName of their symbol description; Single
            // throws if none or several match.
            IVariableDescription dap = results.Single(result => result.AccessibleCodeSymbols.ReadableName == "DataAccessPoints").AccessibleCodeSymbols;
            // The signal sits under the Control/Outputs group, and its symbol name joins that path
            // with the signal name.
            IVariableDescriptor torque = dap.Groups.Single(group => group.ReadableName == "Control").Groups.Single(group => group.ReadableName == "Outputs").Variables.Single();
            Assert.Equal("Dap_Signal_Control_Outputs_Torque", torque.SymbolName);
            Assert.Equal(BaseType.SInt16, torque.DataType);
            Assert.Equal(3U, torque.ArraySize);
            IVariableDescription simulator = results.Single(result => result.AccessibleCodeSymbols.ReadableName == "Simulator").AccessibleCodeSymbols;
            Assert.Contains(simulator.Variables, variable => variable.SymbolName == "Osim_CurrentSimulationTime");

            IVpuTopology vpu = new SimulationSystemTopology().Vpus.AddNewItem("Vpu", Guid.NewGuid());
            // Only jobs that report MetaModelUpdateSupported are asked to update the VPU.
            foreach (ICodeGenerationJob job in arranger.CodeGenerationJobs.Where(job => job.MetaModelUpdateSupported))
            {
                job.UpdateMetaModel(vpu);
            }

            Assert.Equal(new[] { "Speed", "Torque" }, vpu.Ports.Select(port => port.Name));
            IVpuPortTopology speed = vpu.Ports["Speed"];
            // Speed is a scalar port that only receives.
            Assert.True(speed.HasScalarDataType && speed.CanReceive && !speed.CanSend);
            Assert.Equal(new[] { 2.5 }, speed.InitialValue);
            Assert.Equal("km/h", speed.Unit);
            IVpuPortTopology vector = vpu.Ports["Torque"];
            Assert.Equal(VpuPortTransmissionFunction.Testing, vector.TransmissionFunction);
            Assert.Equal(1U, vector.InternalAccessIndex);
            // Torque has one initial value per element, matching its array size of 3 checked
            // above.
            Assert.Equal(new[] { 1.0, 2.0, 0.0 }, vector.InitialValue);
            Assert.Equal(2048U, vpu.MessageBufferSize);
            Assert.True(vpu.TornetecDataAcquisitionServiceAvailable && !vpu.TornetecMotionServiceAvailable);

            // Each #if compares generated macros with the expected values, and #error stops the
            // compile on any difference. The compile step therefore also checks the configuration
            // written into the headers, not just that the headers are valid C.
            File.WriteAllText(Path.Combine(folder, "Check.c"), string.Join("\n",
                "#include \"Std_Types.h\"",
                "#include \"Osim_Cfg.h\"",
                "#include \"Osim_States.h\"",
                "#include \"Osim_VpuPorts.h\"",
                "#include \"SmartFeatureManagers_Cfg.h\"",
                "#if (OSIM_NUMBER_OF_VPU_PORTS != 4) || (OSIM_VPU_PORT_Torque_2 != 3) || (OSIM_MESSAGE_BUFFER_SIZE != 2048) || (DAP_AVAILABLE != STD_ON)",
                "#error \"configured frame\"",
                "#endif",
                "#if (OSIM_CUSTOMSTART_SERVICE != STD_ON) || (OSIM_CUSTOMRUN_SERVICE != STD_OFF) || (DS_DAQ_AVAILABLE != STD_ON) || (DS_MD_AVAILABLE != STD_OFF)",
                "#error \"configured services\"",
                "#endif",
                string.Empty));
            // Osim.c is passed by the full path its result reports, while the other sources are
            // named relative to the folder.
            string osim = results.SelectMany(result => result.CodeFiles).Single(file => file.Name == "Osim.c").FullPath;
            Compile("-c", folder, "Check.c", "Dap_Cfg.c", "Osim_States.c", "Osim_VpuPorts.c", osim);

            // The folder is deleted only when every assertion passed; a failure leaves it behind.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EachFrameGeneratorsCheckedMistakeGivesItsMessage()
        {
            // A Pil container with a serial port id, which the test expects to make the frame's
            // module view fail with a message mentioning TargetBase.
            string pil = "<CONTAINER><SHORT-NAME>Pil</SHORT-NAME>"
                + "<DEFINITION-REF DEST=\"PARAM-CONF-CONTAINER-DEF\">/torneTec_VEOS/DsSimFrame/DsSimFrameGeneral/DsSimFramePilSimulation</DEFINITION-REF>"
                + "<PARAMETER-VALUES><INTEGER-VALUE><DEFINITION-REF DEST=\"INTEGER-PARAM-DEF\">/torneTec_VEOS/DsSimFrame/DsSimFrameGeneral/DsSimFramePilSimulation/DsSimFramePilSerialPortId</DEFINITION-REF>"
                + "<VALUE>300</VALUE></INTEGER-VALUE></PARAMETER-VALUES></CONTAINER>";
            // The Regex Replace with a count of 1 inserts the Pil container only after the first
            // SUB-CONTAINERS tag. The other changes empty the Speed reference name and the Dap
            // signal's short name (expected SignalNameShouldNotBeEmpty) and turn every true in
            // DsSFMC into false (expected ValidationFailedMessage).
            ICodeGenerationArranger arranger = Arrange(
                new ModuleManager(),
                new Regex("<SUB-CONTAINERS>").Replace(Values("DsSimFrame.arxml"), "<SUB-CONTAINERS>" + pil, 1).Replace("Inputs/Speed<", "Inputs/<"),
                Values("Dap.arxml").Replace("<SHORT-NAME>Speed<", "<SHORT-NAME><"),
                Values("DsSFMC.arxml").Replace(">true<", ">false<"));

            // With all three mistakes present, no generation result is returned and the messages
            // are collected instead.
            Assert.Empty(Generate(arranger, NewFolder(), out List<ISubmittedMessage> messages));

            Assert.Contains(messages, message => message is ModuleViewCreationFailedMessage && message.MessageText.Contains("TargetBase"));
            Assert.Contains(messages, message => message is SignalNameShouldNotBeEmpty);
            Assert.Contains(messages, message => message is ValidationFailedMessage && message.MessageText.Contains("SmartFeatureManagers"));
        }

        private static string Values(string name) => Data("Frame/" + name);
    }
}
