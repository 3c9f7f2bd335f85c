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
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Libraries.VeosCore.ComponentFoundation;
using torneTec.Veos.Common.Libraries.VeosTypes;
using Xunit;
using Forwarder = torneTec.Veos.Common.Libraries.BuilderCore.BuilderCore;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// Runs the code generation controller in the test process as the system builder does: modules loaded from their
    /// shipped definitions and values, appended to an arranger, code generated into a folder and compiled with gcc.
    /// </summary>
    internal static class CodeGenerationRunner
    {
        /// <summary>The output folder: module definitions, the TSM stand-in and the test data.</summary>
        public static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Reads a file of the test data folder, e.g. "Com/ComValues.arxml".</summary>
        public static string Data(string path) => File.ReadAllText(Path.Combine(OutDir, "Data", path));

        /// <summary>Gets the port of the component that provides T, started if needed.</summary>
        public static T Component<T>()
            where T : class
        {
            // Every call goes through the default container, so the tests get their components
            // from the same container.
            return ComponentContainer.Default.InitiateLifeCycleForComponent<T>(new List<IOffSimRawMessage>(), false);
        }

        /// <summary>Gets the code generation controller.</summary>
        public static ICodeGenerationController Controller() => Component<ICodeGenerationController>();

        /// <summary>
        /// Loads the module of a values file: its definition ModuleDefinitions/&lt;Name&gt;.arxml as the controller's
        /// interface type for the definition reference, the values imported.
        /// </summary>
        public static IModule Load(ModuleManager manager, string values)
        {
            var document = new XmlDocument();
            document.LoadXml(values);
            // Only the first DEFINITION-REF of the values is used. A values file without one makes
            // the indexer return null, and InnerText then throws.
            string reference = document.GetElementsByTagName("DEFINITION-REF")[0].InnerText;
            // The definition file is named after the reference's last segment, e.g. "/AUTOSAR/Det"
            // gives ModuleDefinitions/Det.arxml. A reference without '/' gives LastIndexOf -1, so
            // the whole reference is used.
            string definition = Path.Combine(OutDir, "ModuleDefinitions", reference.Substring(reference.LastIndexOf('/') + 1) + ".arxml");
            IModule module = WrapperGenerator.CreateNewModuleClass(definition, reference, Controller().SupportedCodeGeneratorMetaInfo[reference], manager, out List<IMessage> messages);
            // The definition must load without any message. Otherwise the test stops here, before
            // any values are imported.
            Assert.Empty(messages);
            Assert.Equal(EnumImportExportResult.Ok, XmlImport.Import(document, module));
            return module;
        }

        /// <summary>Creates a neutral arranger with the modules of the values files appended.</summary>
        public static ICodeGenerationArranger Arrange(ModuleManager manager, params string[] values)
        {
            ICodeGenerationArranger arranger = Controller().CreateNeutralCodeGenerator();
            foreach (string text in values)
            {
                arranger.AppendModuleConfiguration(Load(manager, text), false);
            }

            return arranger;
        }

        /// <summary>Generates the code into the folder, collecting the messages submitted meanwhile.</summary>
        public static List<IGenerationResult> Generate(ICodeGenerationArranger arranger, string folder, out List<ISubmittedMessage> messages)
        {
            var submitted = new List<ISubmittedMessage>();
            // The caller gets the same list the handler fills, so messages added up to the
            // unsubscription are visible through the out parameter.
            messages = submitted;
            Action<object, ISubmittedMessage> collect = (sender, message) => submitted.Add(message);
            // The forwarder is shared by all tests. The handler is removed in finally so that a
            // failing generation does not leave it collecting into this list during later tests.
            Forwarder.Default.MessageForwarder.MessageSubmitted += collect;
            try
            {
                // ToList evaluates the results while the handler is attached. A lazily produced
                // sequence therefore still has its messages collected.
                return arranger.StartCodeGeneration(folder).ToList();
            }
            finally
            {
                Forwarder.Default.MessageForwarder.MessageSubmitted -= collect;
            }
        }

        /// <summary>Gets a new temporary folder's path; the folder is not created.</summary>
        public static string NewFolder() => Path.Combine(Path.GetTempPath(), "VpuGeneratorTests", Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Compiles C files of the folder with gcc -Wall -Werror and the given options (-c, extra defines) beside the
        /// TSM stand-in's include folder.
        /// </summary>
        public static void Compile(string options, string folder, params string[] files)
        {
            string include = Path.Combine(OutDir, "Tsm", "SimFiles", "HostPC_GCC", "include");
            foreach (string file in files)
            {
                // Paths are quoted so folders with spaces work. The object file goes to /dev/null
                // because only the exit code and diagnostics matter, so this needs a system with
                // /dev/null.
                var start = new ProcessStartInfo("gcc", options + " -Wall -Werror -I\"" + include + "\" -I\"" + folder + "\" -o /dev/null \"" + Path.Combine(folder, file) + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                };
                using (Process gcc = Process.Start(start))
                {
                    // Standard error is read to the end before waiting. Waiting first could block
                    // if gcc fills the pipe.
                    string errors = gcc.StandardError.ReadToEnd();
                    gcc.WaitForExit();
                    // On failure the assertion names the file and carries gcc's diagnostics.
                    Assert.True(gcc.ExitCode == 0, file + ": " + errors);
                }
            }
        }
    }
}
