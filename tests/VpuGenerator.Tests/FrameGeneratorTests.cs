using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.Veos.Common.Components;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Components.CodeGenerationController.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages;
using Xunit;
using Forwarder = torneTec.Veos.Common.Libraries.BuilderCore.BuilderCore;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The code generators of the VPU frame (SimFrame, Dap, SmartFeatureManagers) through the controller, as the
    /// system builder runs them: modules loaded from their definitions and values, code generated into a folder,
    /// the VPU topology updated.
    /// </summary>
    [Collection("WrapperGenerator")]
    public class FrameGeneratorTests
    {
        private static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void FrameValuesGiveTheFrameFilesVariablesAndPortsAndTheFilesCompile()
        {
            ICodeGenerationArranger arranger = Arranger(Values("DsSimFrame.arxml"), Values("Dap.arxml"), Values("DsSFMC.arxml"));
            string folder = NewFolder();
            List<IGenerationResult> results = arranger.StartCodeGeneration(folder).ToList();

            Assert.Equal(
                new[] { "Dap_Cfg.c", "Dap_Cfg.h", "Osim.c", "Osim_Cfg.h", "Osim_States.c", "Osim_States.h", "Osim_VpuPorts.c", "Osim_VpuPorts.h", "SmartFeatureManagers_Cfg.h" },
                results.SelectMany(result => result.CodeFiles).Select(file => file.Name).OrderBy(name => name, StringComparer.Ordinal));

            IVariableDescription dap = results.Single(result => result.AccessibleCodeSymbols.ReadableName == "DataAccessPoints").AccessibleCodeSymbols;
            IVariableDescriptor torque = dap.Groups.Single(group => group.ReadableName == "Control").Groups.Single(group => group.ReadableName == "Outputs").Variables.Single();
            Assert.Equal("Dap_Signal_Control_Outputs_Torque", torque.SymbolName);
            Assert.Equal(BaseType.SInt16, torque.DataType);
            Assert.Equal(3U, torque.ArraySize);
            IVariableDescription simulator = results.Single(result => result.AccessibleCodeSymbols.ReadableName == "Simulator").AccessibleCodeSymbols;
            Assert.Contains(simulator.Variables, variable => variable.SymbolName == "Osim_CurrentSimulationTime");

            IVpuTopology vpu = new SimulationSystemTopology().Vpus.AddNewItem("Vpu", Guid.NewGuid());
            foreach (ICodeGenerationJob job in arranger.CodeGenerationJobs.Where(job => job.MetaModelUpdateSupported))
            {
                job.UpdateMetaModel(vpu);
            }

            Assert.Equal(new[] { "Speed", "Torque" }, vpu.Ports.Select(port => port.Name));
            IVpuPortTopology speed = vpu.Ports["Speed"];
            Assert.True(speed.HasScalarDataType && speed.CanReceive && !speed.CanSend);
            Assert.Equal(new[] { 2.5 }, speed.InitialValue);
            Assert.Equal("km/h", speed.Unit);
            IVpuPortTopology vector = vpu.Ports["Torque"];
            Assert.Equal(VpuPortTransmissionFunction.Testing, vector.TransmissionFunction);
            Assert.Equal(1U, vector.InternalAccessIndex);
            Assert.Equal(new[] { 1.0, 2.0, 0.0 }, vector.InitialValue);
            Assert.Equal(2048U, vpu.MessageBufferSize);
            Assert.True(vpu.TornetecDataAcquisitionServiceAvailable && !vpu.TornetecMotionServiceAvailable);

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
            string osim = results.SelectMany(result => result.CodeFiles).Single(file => file.Name == "Osim.c").FullPath;
            foreach (string file in new[] { "Check.c", "Dap_Cfg.c", "Osim_States.c", "Osim_VpuPorts.c", osim })
            {
                Compile(folder, file);
            }

            Directory.Delete(folder, true);
        }

        [Fact]
        public void EachFrameGeneratorsCheckedMistakeGivesItsMessage()
        {
            string pil = "<CONTAINER><SHORT-NAME>Pil</SHORT-NAME>"
                + "<DEFINITION-REF DEST=\"PARAM-CONF-CONTAINER-DEF\">/torneTec_VEOS/DsSimFrame/DsSimFrameGeneral/DsSimFramePilSimulation</DEFINITION-REF>"
                + "<PARAMETER-VALUES><INTEGER-VALUE><DEFINITION-REF DEST=\"INTEGER-PARAM-DEF\">/torneTec_VEOS/DsSimFrame/DsSimFrameGeneral/DsSimFramePilSimulation/DsSimFramePilSerialPortId</DEFINITION-REF>"
                + "<VALUE>300</VALUE></INTEGER-VALUE></PARAMETER-VALUES></CONTAINER>";
            ICodeGenerationArranger arranger = Arranger(
                new Regex("<SUB-CONTAINERS>").Replace(Values("DsSimFrame.arxml"), "<SUB-CONTAINERS>" + pil, 1).Replace("Inputs/Speed<", "Inputs/<"),
                Values("Dap.arxml").Replace("<SHORT-NAME>Speed<", "<SHORT-NAME><"),
                Values("DsSFMC.arxml").Replace(">true<", ">false<"));

            Assert.Empty(Generate(arranger, NewFolder(), out List<ISubmittedMessage> messages));

            Assert.Contains(messages, message => message is ModuleViewCreationFailedMessage && message.MessageText.Contains("TargetBase"));
            Assert.Contains(messages, message => message is SignalNameShouldNotBeEmpty);
            Assert.Contains(messages, message => message is ValidationFailedMessage && message.MessageText.Contains("SmartFeatureManagers"));
        }

        private static string Values(string name) => File.ReadAllText(Path.Combine(OutDir, "Data", "Frame", name));

        private static ICodeGenerationArranger Arranger(params string[] values)
        {
            ICodeGenerationController controller = ComponentContainer.Default.InitiateLifeCycleForComponent<ICodeGenerationController>(new List<IOffSimRawMessage>(), false);
            var manager = new ModuleManager();
            ICodeGenerationArranger arranger = controller.CreateNeutralCodeGenerator();
            foreach (string text in values)
            {
                var document = new XmlDocument();
                document.LoadXml(text);
                string definitionReference = document.GetElementsByTagName("DEFINITION-REF")[0].InnerText;
                string definition = Path.Combine(OutDir, "ModuleDefinitions", definitionReference.Substring(definitionReference.LastIndexOf('/') + 1) + ".arxml");
                IModule module = WrapperGenerator.CreateNewModuleClass(definition, definitionReference, controller.SupportedCodeGeneratorMetaInfo[definitionReference], manager, out List<IMessage> loadMessages);
                Assert.Empty(loadMessages);
                Assert.Equal(EnumImportExportResult.Ok, XmlImport.Import(document, module));
                arranger.AppendModuleConfiguration(module, false);
            }

            return arranger;
        }

        private static List<IGenerationResult> Generate(ICodeGenerationArranger arranger, string folder, out List<ISubmittedMessage> messages)
        {
            var submitted = new List<ISubmittedMessage>();
            messages = submitted;
            Action<object, ISubmittedMessage> collect = (sender, message) =>
            {
                // Passed on to the builder output as without a subscriber: tests running beside this one read it.
                submitted.Add(message);
                Forwarder.Default.WriteLineToOutput(message.Severity + ": " + message.MessageText, false);
            };
            Forwarder.Default.MessageForwarder.MessageSubmitted += collect;
            try
            {
                return arranger.StartCodeGeneration(folder).ToList();
            }
            finally
            {
                Forwarder.Default.MessageForwarder.MessageSubmitted -= collect;
            }
        }

        private static void Compile(string folder, string file)
        {
            string include = Path.Combine(OutDir, "Tsm", "SimFiles", "HostPC_GCC", "include");
            var start = new ProcessStartInfo("gcc", "-c -Wall -Werror -I\"" + include + "\" -I\"" + folder + "\" -o /dev/null \"" + Path.Combine(folder, file) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (Process gcc = Process.Start(start))
            {
                string errors = gcc.StandardError.ReadToEnd();
                gcc.WaitForExit();
                Assert.True(gcc.ExitCode == 0, file + ": " + errors);
            }
        }

        private static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "FrameGeneratorTests", Guid.NewGuid().ToString("N"));
        }
    }
}
