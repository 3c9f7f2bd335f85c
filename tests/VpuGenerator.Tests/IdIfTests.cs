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
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using Xunit;
using Forwarder = torneTec.Veos.Common.Libraries.BuilderCore.BuilderCore;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The idealized bus interface (DsIdBusIf) through the controller, as the system builder runs it: the DsIdBusIf
    /// module with the EcuC module it reads appended, code generated into a folder, the VPU topology updated.
    /// </summary>
    [Collection("WrapperGenerator")]
    public class IdIfTests
    {
        private static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;

        private static string Values(string name) => File.ReadAllText(Path.Combine(OutDir, "Data", "IdIf", name));

        [Fact]
        public void ControllerAndTwoPdusGiveIdIfThatCompilesAndTheBusMessagesAndConnectorInTheTopology()
        {
            string folder = NewFolder();
            ICodeGenerationArranger arranger = Arrange(Values("DsIdBusIfValues.arxml"));
            IGenerationResult result = Assert.Single(Generate(arranger, folder, out List<ISubmittedMessage> _));

            Assert.Equal(new[] { "IdIf.c", "IdIf.h" }, result.CodeFiles.Select(file => file.Name).OrderBy(name => name));
            string header = File.ReadAllText(Path.Combine(folder, "IdIf.h"));
            Assert.Matches(@"#define\s+SpeedRx\s+\(\(uint16\)\s*5\)", header);
            Assert.Matches(@"#define\s+LinIf_Transmit\s+IdIf_LinTransmit", header);
            string source = File.ReadAllText(Path.Combine(folder, "IdIf.c"));
            Assert.Contains("PduR_LinIfRxIndication(PduR_SpeedRx,", source);
            Assert.Contains("PduR_LinIfTxConfirmation(PduR_LampTx);", source);
            Assert.Equal(
                new[] { "EB_IDCAN_BUSIF_VPU_FIController_LinCtrl", "EB_IDCAN_BUSIF_VPU_FIMessage_LampTx", "EB_IDCAN_BUSIF_VPU_FIMessage_SpeedRx", "EB_IDCAN_BusIfVPU_FIDelay_LampTx", "EB_IDCAN_BusIfVPU_FIDelay_SpeedRx", "EB_IDCAN_BusIfVPU_FIJitter_LampTx", "EB_IDCAN_BusIfVPU_FIJitter_SpeedRx" },
                result.AccessibleCodeSymbols.Groups.Single().Variables.Select(variable => variable.SymbolName).OrderBy(name => name, StringComparer.Ordinal));

            var system = new SimulationSystemTopology();
            IVpuTopology vpu = system.Vpus.AddNewItem("Vpu", Guid.NewGuid());
            arranger.CodeGenerationJobs.Single().UpdateMetaModel(vpu);
            IBusTopology bus = Assert.Single(system.Buses);
            Assert.Equal("BodyLin", bus.Name);
            Assert.Equal(BusTopologyProtocol.CAN, bus.Protocol);
            Assert.Equal(19200u, bus.BusSpeed);
            Assert.Equal(new[] { "Lamp:9:12", "Speed:5:64" }, bus.Messages.Select(message => message.Name + ":" + message.MessageIdentifier + ":" + message.MessageLength).OrderBy(text => text));
            IBusConnectorTopology connector = Assert.Single(vpu.Connectors);
            Assert.Equal("LinCtrl", connector.Name);
            Assert.Same(bus, connector.ConnectedBus);
            Assert.Same(bus.Messages["Speed"], Assert.Single(connector.ReceivedMessages));
            ITransmittedBusMessageTopology transmitted = Assert.Single(connector.TransmittedMessages);
            Assert.Equal(bus.Messages["Lamp"].Id, transmitted.ReferencedBusMessageIdentifier);
            Assert.Equal(9u, transmitted.ProtocolDataUnitIdentifier);

            // The target PDU names are handle ids of the PDU router's configuration, which IdIf does not generate.
            Compile(folder, "IdIf.c", "-DPduR_SpeedRx=0 -DPduR_LampTx=1");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PdusWithoutControllersGiveNoControllersAndNoFile()
        {
            string values = Regex.Replace(Values("DsIdBusIfValues.arxml"), @"<CONTAINER>\s*<SHORT-NAME>LinCtrl</SHORT-NAME>.*?</CONTAINER>", string.Empty, RegexOptions.Singleline);
            string folder = NewFolder();
            Assert.Empty(Generate(Arrange(values), folder, out List<ISubmittedMessage> messages));

            Assert.Contains(messages, message => message is NoControllers && message.MessageText.Contains("SpeedRx"));
            Assert.Single(messages.OfType<ValidationFailedMessage>());
            Assert.False(Directory.Exists(folder));
        }

        private static ICodeGenerationArranger Arrange(string idIfValues)
        {
            var messages = new List<IOffSimRawMessage>();
            var controller = ComponentContainer.Default.InitiateLifeCycleForComponent<ICodeGenerationController>(messages, false);
            var manager = new ModuleManager();
            ICodeGenerationArranger arranger = controller.CreateNeutralCodeGenerator();
            arranger.AppendModuleConfiguration(Load(controller, manager, "/torneTec_VEOS/DsIdBusIf", idIfValues), false);
            arranger.AppendModuleConfiguration(Load(controller, manager, "/torneTec_Sim/EcuC", Values("EcuCValues.arxml")), true);
            return arranger;
        }

        private static IModule Load(ICodeGenerationController controller, ModuleManager manager, string definitionReference, string values)
        {
            string definition = Path.Combine(OutDir, "ModuleDefinitions", definitionReference.Substring(definitionReference.LastIndexOf('/') + 1) + ".arxml");
            IModule module = WrapperGenerator.CreateNewModuleClass(definition, definitionReference, controller.SupportedCodeGeneratorMetaInfo[definitionReference], manager, out List<IMessage> messages);
            Assert.Empty(messages);
            var document = new XmlDocument();
            document.LoadXml(values);
            Assert.Equal(EnumImportExportResult.Ok, XmlImport.Import(document, module));
            return module;
        }

        private static List<IGenerationResult> Generate(ICodeGenerationArranger arranger, string folder, out List<ISubmittedMessage> messages)
        {
            var submitted = new List<ISubmittedMessage>();
            messages = submitted;
            Action<object, ISubmittedMessage> collect = (sender, message) => submitted.Add(message);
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

        private static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "IdIfTests", Guid.NewGuid().ToString("N"));
        }

        private static void Compile(string folder, string file, string defines)
        {
            string include = Path.Combine(OutDir, "Tsm", "SimFiles", "HostPC_GCC", "include");
            var start = new ProcessStartInfo("gcc", "-c -Wall -Werror " + defines + " -I\"" + include + "\" -I\"" + folder + "\" -o /dev/null \"" + Path.Combine(folder, file) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (Process gcc = Process.Start(start))
            {
                string errors = gcc.StandardError.ReadToEnd();
                gcc.WaitForExit();
                Assert.True(gcc.ExitCode == 0, errors);
            }
        }
    }
}
