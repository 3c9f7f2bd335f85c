using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.Veos.Common.Components;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using Xunit;
using Forwarder = torneTec.Veos.Common.Libraries.BuilderCore.BuilderCore;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The AUTOSAR Com code generator (011) through the controller: Com values with two sent I-PDUs, one carrying a
    /// signal group, give Com.h/Com.c that compile beside the TSM stand-in's headers; checked mistakes give their message.
    /// </summary>
    [Collection("WrapperGenerator")]
    public class ComTests
    {
        private static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void ComValuesGiveComModuleWithTheirPdusAndSignalsThatCompiles()
        {
            string folder = NewFolder();
            List<IGenerationResult> results = Generate(Values(), folder, out List<ISubmittedMessage> _);

            Assert.Equal(new[] { "Com.c", "Com.h" }, results.SelectMany(result => result.CodeFiles).Select(file => file.Name).OrderBy(name => name));
            string header = File.ReadAllText(Path.Combine(folder, "Com.h"));
            Assert.Matches(@"#define TxPduBrake +\(\(PduIdType\)1\)", header);
            Assert.Matches(@"#define EngineOn +\(\(Com_SignalIdType\)1\)", header);
            Assert.Matches(@"#define BrakeGroup +\(\(Com_SignalGroupIdType\)2\)", header);
            Assert.Contains("void EngineOnSent();", header);
            string source = File.ReadAllText(Path.Combine(folder, "Com.c"));
            Assert.Contains("case EngineSpeed:", source);
            Assert.Contains("Com_CyclicTimer_TxPduEngine = 10;", source);
            Assert.Contains("Dsfral_PackLE(PduInfoPtr->SduDataPtr, Com_SignalBuffer_BrakeGroup.elemBrakeActive, 8, 1);", source);
            Assert.Contains("Com_TriggerIPDUSend(TxPduBrake);", source);

            Compile(folder, "Com.c");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MistakesInTheValuesGiveTheirMessageAndNoCode()
        {
            var mistakes = new (Action<XDocument> Make, Type Message, string Name)[]
            {
                (values => Container(values, "EngineOn").Descendants().Single(element => element.Value.EndsWith("/ComBitPosition")).Parent.Remove(), typeof(NoBitPosition), "EngineOn"),
                (values => Container(values, "TxPduBrakeTx").Remove(), typeof(NoTxIPdu), "TxPduBrake"),
                (values => Container(values, "BrakeGroup").Elements().Single(element => element.Name.LocalName == "SUB-CONTAINERS").Remove(), typeof(SignalGroupHasNoElements), "BrakeGroup")
            };
            foreach (var mistake in mistakes)
            {
                XDocument values = Values();
                mistake.Make(values);
                string folder = NewFolder();

                Assert.Empty(Generate(values, folder, out List<ISubmittedMessage> messages));
                Assert.Contains(mistake.Name, Assert.Single(messages, message => message.GetType() == mistake.Message).MessageText);
                Assert.False(Directory.Exists(folder));
            }
        }

        private static XElement Container(XDocument values, string name)
        {
            return values.Descendants().Single(element => element.Name.LocalName == "CONTAINER" && element.Elements().First().Value == name);
        }

        private static XDocument Values()
        {
            return XDocument.Load(Path.Combine(OutDir, "Data", "Com", "ComValues.arxml"));
        }

        private static List<IGenerationResult> Generate(XDocument values, string folder, out List<ISubmittedMessage> messages)
        {
            var noMessages = new List<IOffSimRawMessage>();
            ICodeGeneratorDetector detector = ComponentContainer.Default.InitiateLifeCycleForComponent<ICodeGeneratorDetector>(noMessages, false);
            Type moduleType = detector.GetSupportedModuleDefinitions(false).Single(entry => entry.Key == "/torneTec_Sim/Com").Value;
            string definition = Path.Combine(OutDir, "ModuleDefinitions", "Com.arxml");
            IModule module = WrapperGenerator.CreateNewModuleClass(definition, "/torneTec_Sim/Com", moduleType, new ModuleManager(), out List<IMessage> wrapperMessages);
            Assert.Empty(wrapperMessages);
            var document = new XmlDocument();
            document.LoadXml(values.ToString());
            Assert.Equal(EnumImportExportResult.Ok, XmlImport.Import(document, module));

            ICodeGenerationArranger arranger = ComponentContainer.Default.InitiateLifeCycleForComponent<ICodeGenerationController>(noMessages, false).CreateNeutralCodeGenerator();
            arranger.AppendModuleConfiguration(module, false);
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
            return Path.Combine(Path.GetTempPath(), "ComTests", Guid.NewGuid().ToString("N"));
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
                Assert.True(gcc.ExitCode == 0, errors);
            }
        }
    }
}
