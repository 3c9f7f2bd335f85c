/*
 * Runs the DsIdBusIf generator through the controller on a LIN controller with two PDUs. The
 * success test checks the generated IdIf files, the accessible symbols and the bus topology, then
 * compiles IdIf.c. The local Arrange loads the DsIdBusIf values into a new ModuleManager and
 * appends the EcuC module from EcuCValues.arxml to the arranger, so both tests generate from the
 * same pair of modules. The second test removes the controller container and expects a
 * NoControllers message naming the PDU, a single validation failure and no output folder.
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
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The idealized bus interface (DsIdBusIf) through the controller, as the system builder runs it: the DsIdBusIf
    /// module with the EcuC module it reads appended, code generated into a folder, the VPU topology updated.
    /// </summary>
    public class IdIfTests
    {
        private static string Values(string name) => Data("IdIf/" + name);

        [Fact]
        public void ControllerAndTwoPdusGiveIdIfThatCompilesAndTheBusMessagesAndConnectorInTheTopology()
        {
            string folder = NewFolder();
            ICodeGenerationArranger arranger = Arrange(Values("DsIdBusIfValues.arxml"));
            // Exactly one result is expected, since the appended EcuC module adds no result of its
            // own here.
            IGenerationResult result = Assert.Single(Generate(arranger, folder, out List<ISubmittedMessage> _));

            Assert.Equal(new[] { "IdIf.c", "IdIf.h" }, result.CodeFiles.Select(file => file.Name).OrderBy(name => name));
            string header = File.ReadAllText(Path.Combine(folder, "IdIf.h"));
            // The pattern allows any whitespace, so only the macro name and its uint16 value of 5
            // must match.
            Assert.Matches(@"#define\s+SpeedRx\s+\(\(uint16\)\s*5\)", header);
            Assert.Matches(@"#define\s+LinIf_Transmit\s+IdIf_LinTransmit", header);
            string source = File.ReadAllText(Path.Combine(folder, "IdIf.c"));
            Assert.Contains("PduR_LinIfRxIndication(PduR_SpeedRx,", source);
            Assert.Contains("PduR_LinIfTxConfirmation(PduR_LampTx);", source);
            // Seven symbols in one group, compared in ordinal order: one for the controller, and
            // message, delay and jitter entries for each of the two PDUs.
            Assert.Equal(
                new[] { "EB_IDCAN_BUSIF_VPU_FIController_LinCtrl", "EB_IDCAN_BUSIF_VPU_FIMessage_LampTx", "EB_IDCAN_BUSIF_VPU_FIMessage_SpeedRx", "EB_IDCAN_BusIfVPU_FIDelay_LampTx", "EB_IDCAN_BusIfVPU_FIDelay_SpeedRx", "EB_IDCAN_BusIfVPU_FIJitter_LampTx", "EB_IDCAN_BusIfVPU_FIJitter_SpeedRx" },
                result.AccessibleCodeSymbols.Groups.Single().Variables.Select(variable => variable.SymbolName).OrderBy(name => name, StringComparer.Ordinal));

            var system = new SimulationSystemTopology();
            IVpuTopology vpu = system.Vpus.AddNewItem("Vpu", Guid.NewGuid());
            // The job adds the bus to the system that owns the VPU, which is why the bus is looked
            // up on the system rather than on the VPU.
            arranger.CodeGenerationJobs.Single().UpdateMetaModel(vpu);
            IBusTopology bus = Assert.Single(system.Buses);
            Assert.Equal("BodyLin", bus.Name);
            Assert.Equal(BusTopologyProtocol.CAN, bus.Protocol);
            Assert.Equal(19200u, bus.BusSpeed);
            // Each message is written as name:identifier:length and sorted. For example, Speed has
            // identifier 5, the same value as the SpeedRx macro, and length 64.
            Assert.Equal(new[] { "Lamp:9:12", "Speed:5:64" }, bus.Messages.Select(message => message.Name + ":" + message.MessageIdentifier + ":" + message.MessageLength).OrderBy(text => text));
            IBusConnectorTopology connector = Assert.Single(vpu.Connectors);
            Assert.Equal("LinCtrl", connector.Name);
            Assert.Same(bus, connector.ConnectedBus);
            Assert.Same(bus.Messages["Speed"], Assert.Single(connector.ReceivedMessages));
            ITransmittedBusMessageTopology transmitted = Assert.Single(connector.TransmittedMessages);
            // The transmitted entry refers to the bus message by its Id, and its PDU identifier 9
            // equals Lamp's message identifier.
            Assert.Equal(bus.Messages["Lamp"].Id, transmitted.ReferencedBusMessageIdentifier);
            Assert.Equal(9u, transmitted.ProtocolDataUnitIdentifier);

            // The target PDU names are handle ids of the PDU router's configuration, which IdIf does not generate.
            Compile("-c -DPduR_SpeedRx=0 -DPduR_LampTx=1", folder, "IdIf.c");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PdusWithoutControllersGiveNoControllersAndNoFile()
        {
            // Singleline lets .*? cross line breaks, and being lazy it stops at the first closing
            // CONTAINER tag after LinCtrl. This removes exactly that container as long as it holds
            // no nested container.
            string values = Regex.Replace(Values("DsIdBusIfValues.arxml"), @"<CONTAINER>\s*<SHORT-NAME>LinCtrl</SHORT-NAME>.*?</CONTAINER>", string.Empty, RegexOptions.Singleline);
            string folder = NewFolder();
            Assert.Empty(Generate(Arrange(values), folder, out List<ISubmittedMessage> messages));

            Assert.Contains(messages, message => message is NoControllers && message.MessageText.Contains("SpeedRx"));
            Assert.Single(messages.OfType<ValidationFailedMessage>());
            // A failed generation leaves no folder at the path NewFolder gave.
            Assert.False(Directory.Exists(folder));
        }

        private static ICodeGenerationArranger Arrange(string idIfValues)
        {
            var manager = new ModuleManager();
            ICodeGenerationArranger arranger = CodeGenerationRunner.Arrange(manager, idIfValues);
            // The EcuC module shares the manager used for the DsIdBusIf values.
            arranger.AppendModuleConfiguration(Load(manager, Values("EcuCValues.arxml")), true);
            return arranger;
        }
    }
}
