/*
 * Drives the Dem, EcuM and NvM generators one at a time: each test loads a module's values from
 * DemEcumNvm/, generates into a new folder and compiles chosen outputs. Check adds a C file whose
 * #error fires if any configured macro has a wrong value. The three-argument Generate fails on any
 * message of Error severity or above. The four-argument form returns the messages and an empty
 * file list when no result comes back, which the mistake test relies on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Libraries.BuilderTypes.Messages;
using torneTec.Veos.Common.Plugins.DemCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The Dem, EcuM and NvM code generators through the controller: values loaded against the module definitions,
    /// code generated into a folder and compiled with gcc beside the TSM stand-in's headers and the RTE's headers.
    /// </summary>
    public class DemEcumNvmTests
    {
        private static string Values(string module) => Data("DemEcumNvm/" + module + "Values.arxml");

        [Fact]
        public void DemValuesGiveConfigCallbacksAndRteHeaderWithBothEvents()
        {
            // Event2 has two status-changed callbacks: one case of the event calls both.
            string statusChanged = Regex.Match(Values("Dem"), @"<CONTAINER>\s*<SHORT-NAME>StatusChanged<.*?</CONTAINER>", RegexOptions.Singleline).Value;
            string folder = Generate(Values("Dem").Replace(statusChanged, statusChanged + statusChanged.Replace(">StatusChanged<", ">StatusChangedAgain<")), out List<string> files, out _);

            // Names are sorted ordinally by the helper, so uppercase sorts before lowercase, as in
            // Dem_Rte_generated.h after DemConfig.h.
            Assert.Equal(new[] { "DemCallback.c", "DemCallback.h", "DemConfig.c", "DemConfig.h", "Dem_Rte_generated.h" }, files);
            string config = File.ReadAllText(Path.Combine(folder, "DemConfig.h"));
            Assert.Contains("DEM_PRE_DEBOUNCE_COUNTER_BASED", config);
            string callbacks = File.ReadAllText(Path.Combine(folder, "DemCallback.c"));
            Assert.Contains("Rte_Call_Event1_InitMonitor(InitMonitorKind)", callbacks);
            Assert.Contains("Rte_Call_Event2_StatusChanged(EventStatusOld, EventStatusNew)", callbacks);
            Assert.Contains("#include \"Rte_DemSwc.h\"", File.ReadAllText(Path.Combine(folder, "Dem_Rte_generated.h")));

            // The header declares both RTE calls that DemCallback.c makes, so it compiles without
            // the RTE.
            File.WriteAllText(Path.Combine(folder, "Rte_DemSwc.h"), "#include \"Std_Types.h\"\nStd_ReturnType Rte_Call_Event1_InitMonitor(uint8 kind);\n" +
                "Std_ReturnType Rte_Call_Event2_StatusChanged(uint8 oldStatus, uint8 newStatus);\n");
            // Check.c compiles only if every listed macro has the expected value. For example,
            // DEM_NUMBER_OF_EVENTS of 3 makes the #if true and the build fails.
            Compile("-c", folder, "DemCallback.c", "DemConfig.c", Check(folder, "DemConfig.h", "DemCallback.h",
                "(DEM_NUMBER_OF_EVENTS != 2) || (DEM_NUMBER_OF_DTCS != 2) || (DEM_NUMBER_OF_PDB_COUNTER_BASED_ALGS != 1) || (DEM_RTE_INTERFACE != STD_ON)"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EcumValuesGiveConfigAndInitListCallingTheInitFunctionsInOrder()
        {
            string folder = Generate(Values("EcuM"), out List<string> files, out IGenerationResult result);

            Assert.Equal(new[] { "EcuM.c", "EcuM_Cfg.h", "EcuM_InitList.c", "EcuM_Rte.h" }, files);
            string initList = File.ReadAllText(Path.Combine(folder, "EcuM_InitList.c"));
            // "[^}]*" keeps the match inside the body of the first brace after
            // EcuM_AL_DriverInitZero.
            Assert.Matches(new Regex(@"EcuM_AL_DriverInitZero\([^)]*\)\s*\{[^}]*Dem_PreInit\(\);"), initList);
            // Within one body, NvM_Init must come before Dem_Init.
            Assert.Matches(new Regex(@"EcuM_AL_DriverInitOne\([^)]*\)\s*\{[^}]*NvM_Init\(\);[^}]*Dem_Init\(\);"), initList);
            Assert.Contains(result.AccessibleCodeSymbols.Variables, variable => variable.ReadableName == "NumberRunRequestsRefVar" && variable.SymbolName == "EcuM_CurrentNumberOfRunRequests");

            string rte = "#include \"Std_Types.h\"\nStd_ReturnType Rte_Switch_currentMode_currentMode(uint8 mode);\n";
            File.WriteAllText(Path.Combine(folder, "Rte_EcuMSwc.h"), rte);
            // EcuM.c is compiled from the path the result reports, not looked up in the output
            // folder.
            Compile("-c", folder, "EcuM_InitList.c", result.CodeFiles.Single(file => file.Name == "EcuM.c").FullPath, Check(folder, "EcuM_Cfg.h", "EcuM_Rte.h",
                "(ECUM_DEV_ERROR_DETECT != STD_ON) || (ECUM_RUN_SELF_REQUEST_PERIOD != 10) || (ECUM_NUMBER_OF_USERS != 2) || (ECUM_DEFAULT_SHUTDOWN_TARGET != ECUM_STATE_RESET)"));
            Directory.Delete(folder, true);

            // The second pass changes only the default shutdown target, from reset to sleep. The
            // header is rewritten because it is a new folder.
            folder = Generate(Values("EcuM").Replace(">EcuMStateReset<", ">EcuMStateSleep<"), out files, out result);
            File.WriteAllText(Path.Combine(folder, "Rte_EcuMSwc.h"), rte);
            Compile("-c", folder, "EcuM_InitList.c", result.CodeFiles.Single(file => file.Name == "EcuM.c").FullPath, Check(folder, "EcuM_Cfg.h", "EcuM_Rte.h", "ECUM_DEFAULT_SHUTDOWN_TARGET != ECUM_STATE_SLEEP"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void NvmValuesGiveConfigAndCallbacksWithBothBlocks()
        {
            string folder = Generate(Values("NvM"), out List<string> files, out IGenerationResult result);

            Assert.Equal(new[] { "NvM.c", "NvM_Cbk.c", "NvM_Cfg.h", "NvM_Rte_generated.h" }, files);
            string callbacks = File.ReadAllText(Path.Combine(folder, "NvM_Cbk.c"));
            Assert.Contains("Rte_Call_Block2_JobFinished(ServiceId, JobResult)", callbacks);
            Assert.Contains("Rte_Call_Block3_JobFinished(ServiceId, JobResult)", callbacks);
            // The accessible groups follow the blocks in order: Block2, then Block3.
            Assert.Equal(new[] { "Block2", "Block3" }, result.AccessibleCodeSymbols.Groups.Select(group => group.ReadableName));

            File.WriteAllText(Path.Combine(folder, "Rte_NvMSwc.h"), Data("DemEcumNvm/Rte_NvMSwc.h"));
            Compile("-c", folder, "NvM_Cbk.c", Check(folder, "NvM_Cfg.h", "NvM_Rte_generated.h", "(NVM_TOTAL_NUM_OF_NVRAM_BLOCKS != 2) || (NVM_RTE_INTERFACE != STD_ON)"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EachGeneratorsCheckedMistakeGivesItsMessageAndNoFile()
        {
            // Removes the sub-containers block that starts with CounterBased, which must give
            // DemConfigCorrupt.
            string dem = Regex.Replace(Values("Dem"), @"<SUB-CONTAINERS>\s*<CONTAINER>\s*<SHORT-NAME>CounterBased.*?</SUB-CONTAINERS>", string.Empty, RegexOptions.Singleline);
            Generate(dem, out List<string> files, out _, out List<ISubmittedMessage> messages);
            Assert.Empty(files);
            Assert.Contains(messages, message => message is DemConfigCorrupt);

            // "${1}" keeps the parameter text and only flips the value to false, which must give
            // DetConfigMismatch.
            Generate(Regex.Replace(Values("EcuM"), @"(EcuMIncludeDet</DEFINITION-REF>\s*<VALUE>)true", "${1}false"), out files, out _, out messages);
            Assert.Empty(files);
            Assert.Contains(messages, message => message is DetConfigMismatch);

            // Every value 3 becomes 2, so identifiers collide and the NvM generator refuses them.
            Generate(Values("NvM").Replace("<VALUE>3</VALUE>", "<VALUE>2</VALUE>"), out files, out _, out messages);
            Assert.Empty(files);
            Assert.Contains(messages, message => message is NonUniqueIdentifiersFoundMessage);
        }

        private static string Generate(string values, out List<string> files, out IGenerationResult result)
        {
            string folder = Generate(values, out files, out result, out List<ISubmittedMessage> messages);
            Assert.DoesNotContain(messages, message => message.Severity >= torneTec.Veos.Common.Libraries.VeosTypes.Severity.Error);
            return folder;
        }

        private static string Generate(string values, out List<string> files, out IGenerationResult result, out List<ISubmittedMessage> messages)
        {
            string folder = NewFolder();
            // SingleOrDefault gives null when generation returned no result and throws if it
            // returned more than one.
            result = CodeGenerationRunner.Generate(Arrange(new ModuleManager(), values), folder, out messages).SingleOrDefault();
            files = result == null ? new List<string>() : result.CodeFiles.Select(file => file.Name).OrderBy(name => name, StringComparer.Ordinal).ToList();
            return folder;
        }

        private static string Check(string folder, string header1, string header2, string wrongValues)
        {
            // For example, header1 "NvM_Cfg.h" gives a file that includes both headers and then
            // "#if <wrongValues>" followed by an #error line.
            File.WriteAllText(Path.Combine(folder, "Check.c"), "#include \"" + header1 + "\"\n#include \"" + header2 + "\"\n#if " + wrongValues + "\n#error \"configured values\"\n#endif\n");
            return "Check.c";
        }
    }
}
