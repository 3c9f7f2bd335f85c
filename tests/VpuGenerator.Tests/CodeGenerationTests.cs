using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.Veos.Common.Components;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Components.CodeGenerationController.Enumerations;
using torneTec.Veos.Common.Components.CodeGenerationController.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.DetCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Messages;
using Xunit;
using Forwarder = torneTec.Veos.Common.Libraries.BuilderCore.BuilderCore;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// Code generation through the controller, as the system builder runs it: modules loaded from their definitions
    /// and values, appended to an arranger, code generated into a folder. Not run beside the other tests that
    /// create module classes: the WrapperGenerator's cache of module classes is not thread-safe.
    /// </summary>
    [Collection("WrapperGenerator")]
    public class CodeGenerationTests
    {
        private static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;

        private static string Values(string name) => File.ReadAllText(Path.Combine(OutDir, "Data", "CodeGeneration", name));

        [Fact]
        public void DetAndSabValuesGiveTheirHeadersAndDetErrorCountersAndAnUnsupportedModuleIsReported()
        {
            var manager = new ModuleManager();
            ICodeGenerationArranger arranger = Controller().CreateNeutralCodeGenerator();
            arranger.AppendModuleConfiguration(Load(manager, "/torneTec_Sim/Det", Values("DetValues.arxml")), false);
            arranger.AppendModuleConfiguration(Load(manager, "/torneTec_Sim/Sab", Values("SabValues.arxml")), false);
            IModule demo = WrapperGenerator.CreateNewModuleClass(Path.Combine(OutDir, "Data", "Ecuc", "Demo.arxml"), "/Test/Demo", manager, out List<IMessage> _);
            arranger.AppendModuleConfiguration(demo, false);

            string folder = NewFolder();
            List<IGenerationResult> results = Generate(arranger, folder, out List<ISubmittedMessage> messages);

            Assert.Contains(messages, message => message is ModuleConfigurationNotSupportedMessage && message.MessageText.Contains("/Test/Demo"));
            Assert.Equal(new[] { "Det.c", "Det_Cfg.h", "Sab_Cfg.h" }, results.SelectMany(result => result.CodeFiles).Select(file => file.Name).OrderBy(name => name));
            string det = File.ReadAllText(Path.Combine(folder, "Det_Cfg.h"));
            Assert.Contains("#define DET_BUFFERSIZE 17", det);
            Assert.Contains("#define DET_COUNTERRORS STD_ON", det);
            string sab = File.ReadAllText(Path.Combine(folder, "Sab_Cfg.h"));
            Assert.Contains("#define SAB_AUTOSTART FALSE", sab);
            Assert.Contains("#define SAB_AUTOSTART_FUNCTION EcuM_Init", sab);

            IVariableDescription detVariables = results.Single(result => result.CodeFiles.Any(file => file.Name == "Det_Cfg.h")).AccessibleCodeSymbols;
            IVariableDescriptor counter = Assert.Single(detVariables.Variables);
            Assert.Equal("Det_ErrorCounter", counter.SymbolName);
            Assert.Equal(BaseType.UInt16, counter.DataType);
            Assert.Equal(16, detVariables.Groups.Count());

            IVpuTopology vpu = new SimulationSystemTopology().Vpus.AddNewItem("Vpu", Guid.NewGuid());
            arranger.CodeGenerationJobs.Single(job => job.MetaModelUpdateSupported).UpdateMetaModel(vpu);
            Assert.True(vpu.SimulationAbstractionMcalAvailable);

            File.WriteAllText(Path.Combine(folder, "Check.c"), string.Join("\n",
                "#include \"Det_Cfg.h\"",
                "#include \"Sab_Cfg.h\"",
                "#if (DET_BUFFERSIZE != 17) || (DET_COUNTERRORS != STD_ON) || (SAB_AUTOSTART != FALSE) || (SAB_SHUTDOWN_FUNCTION_AVAILABLE != STD_ON)",
                "#error \"configured values\"",
                "#endif",
                "void EcuM_Init(void);",
                "void EcuM_Shutdown(void);",
                "void (*const startup)(void) = SAB_AUTOSTART_FUNCTION;",
                "void (*const shutdown)(void) = SAB_SHUTDOWN_FUNCTION;",
                string.Empty));
            Compile(folder, "Check.c");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void InvalidValuesGiveTheGeneratorsMessageAndNoFile()
        {
            var manager = new ModuleManager();
            ICodeGenerationArranger arranger = Controller().CreateNeutralCodeGenerator();
            arranger.AppendModuleConfiguration(Load(manager, "/torneTec_Sim/Det", Values("DetValues.arxml").Replace(">16<", ">65536<")), false);
            arranger.AppendModuleConfiguration(Load(manager, "/torneTec_Sim/Sab", Values("SabValues.arxml").Replace(">EcuM_Init<", ">1nit<")), false);

            string folder = NewFolder();
            Assert.Empty(Generate(arranger, folder, out List<ISubmittedMessage> messages));

            Assert.Contains(messages, message => message is InvalidBufferSizeMessage);
            Assert.Contains(messages, message => message is InvalidFunctionNameMessage && message.MessageText.Contains("1nit"));
            Assert.Equal(2, messages.OfType<ValidationFailedMessage>().Count());
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void GenericImplementationOfAModuleIsLinkedInTheTsmOrCopiedIntoTheOutputFolder()
        {
            var manager = new ModuleManager();
            IModule[] modules = { Load(manager, "/torneTec_Sim/Det", Values("DetValues.arxml")), Load(manager, "/torneTec_Sim/Sab", Values("SabValues.arxml")) };
            Func<GenericImplementationLocation, string, IEnumerable<string>> sources = (location, folder) =>
            {
                ICodeGenerationArranger arranger = Controller().CreateNeutralCodeGenerator();
                arranger.GenericImplementationBehaviorSetting = location;
                Array.ForEach(modules, module => arranger.AppendModuleConfiguration(module, false));
                return Generate(arranger, folder, out List<ISubmittedMessage> _).SelectMany(result => result.CodeFiles).Where(file => file.Name.EndsWith(".c")).Select(file => file.FullPath);
            };

            // Det has a generic implementation (Tsm/Generic/Det), Sab none.
            string generic = Path.Combine(OutDir, "Tsm", "Generic", "Det", "Det.c");
            string linked = NewFolder();
            Assert.Equal(new[] { generic }, sources(GenericImplementationLocation.Linked, linked));
            Assert.False(File.Exists(Path.Combine(linked, "Det.c")));

            string copied = NewFolder();
            Assert.Equal(new[] { Path.Combine(copied, "Det.c") }, sources(GenericImplementationLocation.Copied, copied));
            Assert.Equal(File.ReadAllText(generic), File.ReadAllText(Path.Combine(copied, "Det.c")));
            Compile(copied, "Det.c");
            Directory.Delete(linked, true);
            Directory.Delete(copied, true);
        }

        private static ICodeGenerationController Controller()
        {
            return ComponentContainer.Default.InitiateLifeCycleForComponent<ICodeGenerationController>(new List<IOffSimRawMessage>(), false);
        }

        private static IModule Load(ModuleManager manager, string definitionReference, string values)
        {
            ICodeGeneratorDetector detector = ComponentContainer.Default.InitiateLifeCycleForComponent<ICodeGeneratorDetector>(new List<IOffSimRawMessage>(), false);
            Type moduleType = detector.GetSupportedModuleDefinitions(false).Single(entry => entry.Key == definitionReference).Value;
            string definition = Path.Combine(OutDir, "ModuleDefinitions", definitionReference.Substring(definitionReference.LastIndexOf('/') + 1) + ".arxml");
            IModule module = WrapperGenerator.CreateNewModuleClass(definition, definitionReference, moduleType, manager, out List<IMessage> messages);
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
            return Path.Combine(Path.GetTempPath(), "CodeGenerationTests", Guid.NewGuid().ToString("N"));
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
                Assert.True(gcc.ExitCode == 0, errors + File.ReadAllText(Path.Combine(folder, "Det_Cfg.h")) + File.ReadAllText(Path.Combine(folder, "Sab_Cfg.h")));
            }
        }
    }
}
