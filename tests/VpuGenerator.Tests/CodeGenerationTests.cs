using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Components.CodeGenerationController.Enumerations;
using torneTec.Veos.Common.Components.CodeGenerationController.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.DetCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.SabCodeGenerator.Messages;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// Code generation through the controller, as the system builder runs it: modules loaded from their definitions
    /// and values, appended to an arranger, code generated into a folder.
    /// </summary>
    public class CodeGenerationTests
    {
        /// <summary>
        /// The name is relative to Data/CodeGeneration, e.g. "DetValues.arxml".
        /// </summary>
        private static string Values(string name) => Data("CodeGeneration/" + name);

        [Fact]
        public void DetAndSabValuesGiveTheirHeadersAndDetErrorCountersAndAnUnsupportedModuleIsReported()
        {
            var manager = new ModuleManager();
            ICodeGenerationArranger arranger = Arrange(manager, Values("DetValues.arxml"), Values("SabValues.arxml"));
            // The demo module is created without generator meta info. No generator supports
            // "/Test/Demo", so it must be reported as unsupported and must add no file. Its load
            // messages are ignored.
            IModule demo = WrapperGenerator.CreateNewModuleClass(Path.Combine(OutDir, "Data", "Ecuc", "Demo.arxml"), "/Test/Demo", manager, out _);
            arranger.AppendModuleConfiguration(demo, false);

            string folder = NewFolder();
            List<IGenerationResult> results = Generate(arranger, folder, out List<ISubmittedMessage> messages);

            Assert.Contains(messages, message => message is ModuleConfigurationNotSupportedMessage && message.MessageText.Contains("/Test/Demo"));
            // Names are sorted so the order of the results does not matter. Only Det and Sab give
            // files.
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
            // Exactly one job must support the meta model update; none or several fail Single.
            arranger.CodeGenerationJobs.Single(job => job.MetaModelUpdateSupported).UpdateMetaModel(vpu);
            Assert.True(vpu.SimulationAbstractionMcalAvailable);

            // Check.c compiles only if the macros have the configured values and both function
            // macros name functions of type void(void). With -Werror, a type mismatch also fails.
            // The final empty string ends the file with a newline.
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
            // With -c the declared functions need no definitions.
            Compile("-c", folder, "Check.c");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void InvalidValuesGiveTheGeneratorsMessageAndNoFile()
        {
            // Both modules get invalid values: a buffer size of 65536, and a function name
            // starting with a digit, which is no C identifier.
            ICodeGenerationArranger arranger = Arrange(new ModuleManager(), Values("DetValues.arxml").Replace(">16<", ">65536<"), Values("SabValues.arxml").Replace(">EcuM_Init<", ">1nit<"));

            string folder = NewFolder();
            // A failed validation gives no result at all, not even for the valid parts.
            Assert.Empty(Generate(arranger, folder, out List<ISubmittedMessage> messages));

            Assert.Contains(messages, message => message is InvalidBufferSizeMessage);
            Assert.Contains(messages, message => message is InvalidFunctionNameMessage && message.MessageText.Contains("1nit"));
            // There is one ValidationFailedMessage per invalid module.
            Assert.Equal(2, messages.OfType<ValidationFailedMessage>().Count());
            // The output folder must not even be created when validation fails.
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void GenericImplementationOfAModuleIsLinkedInTheTsmOrCopiedIntoTheOutputFolder()
        {
            var manager = new ModuleManager();
            IModule[] modules = { Load(manager, Values("DetValues.arxml")), Load(manager, Values("SabValues.arxml")) };
            // Each call builds a new arranger with the given location but reuses the same loaded
            // modules. Only the setting therefore differs between the two runs.
            Func<GenericImplementationLocation, string, IEnumerable<string>> sources = (location, folder) =>
            {
                ICodeGenerationArranger arranger = Controller().CreateNeutralCodeGenerator();
                arranger.GenericImplementationBehaviorSetting = location;
                Array.ForEach(modules, module => arranger.AppendModuleConfiguration(module, false));
                // Only C sources are compared; headers are left out.
                return Generate(arranger, folder, out List<ISubmittedMessage> _).SelectMany(result => result.CodeFiles).Where(file => file.Name.EndsWith(".c")).Select(file => file.FullPath);
            };

            // Det has a generic implementation (Tsm/Generic/Det), Sab none.
            string generic = Path.Combine(OutDir, "Tsm", "Generic", "Det", "Det.c");
            string linked = NewFolder();
            // When linked, the result points into the Tsm folder and nothing is written to the
            // output folder.
            Assert.Equal(new[] { generic }, sources(GenericImplementationLocation.Linked, linked));
            Assert.False(File.Exists(Path.Combine(linked, "Det.c")));

            string copied = NewFolder();
            // When copied, the path lies in the output folder and the content equals the generic
            // file.
            Assert.Equal(new[] { Path.Combine(copied, "Det.c") }, sources(GenericImplementationLocation.Copied, copied));
            Assert.Equal(File.ReadAllText(generic), File.ReadAllText(Path.Combine(copied, "Det.c")));
            // The copy must compile on its own with the folder's includes.
            Compile("-c", copied, "Det.c");
            Directory.Delete(linked, true);
            Directory.Delete(copied, true);
        }
    }
}
