/*
 * Checks the variable description stage in two ways. End to end, the program builds a .smi that
 * names an A2L or TRC file, and the test inspects the .osa. Directly, an A2L writer is taken from
 * the handler component for the HostPC_GCC configuration. Build rewrites the sample .smi to name
 * the file under test and writes that file before running. The writer tests supply a symbol table
 * or an existing A2L, call CreateResult and then search the produced text for addresses, record
 * layouts and section order.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using torneTec.Veos.Common.Components;
using torneTec.Veos.Common.Components.BuildManager.Internal;
using torneTec.Veos.Common.Libraries.BuilderCore.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The variable description handler (007) as the system builder joins it: a VPU's A2L completed with the
    /// addresses of its symbol table, its TRC compiled into a TRZ; the A2L writer's address and section rules.
    /// </summary>
    public class VariableDescriptionTests
    {
        /// <summary>
        /// Built once and shared by every writer these tests create.
        /// </summary>
        private static readonly ITargetPlatform Platform = new BuildTargetPlatform(TargetSimulationConfigurations.Default.GetConfiguration("HostPC_GCC", true));

        /// <summary>
        /// Writes the model "Controller" with the given variable description file to in/ and runs the program on it.
        /// </summary>
        private static int Build(ProgramRunner program, string variableDescriptionFile, string variableDescription)
        {
            // The sample .smi names Controller.a2l, and this swap points it at the file under
            // test; for "Controller.a2l" itself the text is unchanged.
            program.WriteController("Controller.smi", Data("Smi/Controller.smi").Replace("Controller.a2l", variableDescriptionFile));
            program.Write("in/" + variableDescriptionFile, variableDescription);
            // Only the exit code is returned, so each test decides whether a failure is expected.
            return program.Run("-i in/Controller.smi");
        }

        private static string Entry(ZipArchive osa, string name)
        {
            // Reads the whole entry as text; a missing entry makes GetEntry return null and the
            // test throws.
            using (var reader = new StreamReader(osa.GetEntry(name).Open()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Creates the A2L writer of the variable description handler, for a new file or for the given A2L file.
        /// </summary>
        private static IVariableDescriptionWriter CreateWriter(string a2lFile = null)
        {
            var handler = Component<IVariableDescriptionHandler>();
            // Without a path the writer starts a new A2L; with one it extends that file.
            return a2lFile == null
                ? handler.CreateVariableDescriptionWriter(VariableDescriptionType.AsapMcd2Mc, Platform)
                : handler.CreateVariableDescriptionWriter(new VariableDescriptionFileDescriptor(a2lFile, VariableDescriptionType.AsapMcd2Mc), Platform);
        }

        [Fact]
        public void SmiWithA2lGivesOsaWhoseA2lHasTheSectionsAndTheAddressesOfTheSymbolTable()
        {
            using (var program = new ProgramRunner())
            {
                Assert.True(Build(program, "Controller.a2l", Data("Smi/Controller.a2l")) == 0, program.Output);

                using (ZipArchive osa = ZipFile.OpenRead(program.PathOf("Controller.osa")))
                {
                    // Substring(2) drops the "0x" prefix that NumberStyles.HexNumber does not
                    // accept; for example "0x2000" becomes 8192. Single requires exactly one
                    // symbol of that name across all modules.
                    Func<string, ulong> address = symbol => ulong.Parse(
                        XDocument.Parse(Entry(osa, "Controller/Controller.xml")).Descendants("SymbolnameObj").Single(s => (string)s.Attribute("name") == symbol).Value.Substring(2),
                        NumberStyles.HexNumber);
                    string a2l = Entry(osa, "Controller/Controller.a2l");
                    // The writer must add these sections and the float record layout even though
                    // the symbol table holds only addresses.
                    foreach (string part in new[] { "/begin MOD_PAR", "/begin MOD_COMMON", "BYTE_ORDER MSB_LAST", "/begin RECORD_LAYOUT Scalar_FLOAT32_IEEE", "/begin COMPU_METHOD" })
                    {
                        Assert.Contains(part, a2l);
                    }

                    // Speed at Controller_U, Load behind it (aligned to 4), Duty at Controller_Y.
                    string[] addresses = a2l.Split('\n').Where(line => line.Contains("ECU_ADDRESS")).Select(line => line.Trim()).ToArray();
                    // The expected text uses uppercase hex without padding, so the A2L must format
                    // addresses the same way; Load lies 4 bytes past Controller_U.
                    Assert.Equal(new[] { address("Controller_U"), address("Controller_U") + 4, address("Controller_Y") }.Select(a => "ECU_ADDRESS 0x" + a.ToString("X")), addresses);
                    // Every address placeholder must be replaced, and no SYMBOL_LINK line may be
                    // added.
                    Assert.DoesNotContain("@MemoryAddress@", a2l);
                    Assert.DoesNotContain("SYMBOL_LINK", a2l);
                }
            }
        }

        [Fact]
        public void SmiWithTrcGivesOsaWithTrz()
        {
            using (var program = new ProgramRunner())
            {
                // A single TRC variable, Speed as uint(16), aliased to a field of Controller_U.
                Assert.True(Build(program, "Controller.trc", "Speed\n{\n  type:  uint(16)\n  alias: \"Controller_U.Speed\"\n}\n") == 0, program.Output);

                using (ZipArchive osa = ZipFile.OpenRead(program.PathOf("Controller.osa")))
                {
                    // SimulationSystem.xml must list the compiled .trz, not the .trc, as the VPU's
                    // variable description.
                    Assert.Equal("Controller/Controller.trz", XDocument.Parse(Entry(osa, "SimulationSystem.xml")).Descendants("File").Single(f => (string)f.Attribute("Kind") == "VariableDescription").Value);
                    Assert.True(osa.GetEntry("Controller/Controller.trz").Length > 0);
                }
            }
        }

        [Fact]
        public void VariableWhoseSymbolIsNotInTheSymbolTableGivesSymbolNameNotFoundMessage()
        {
            // The inserted measurement's placeholder names Controller_Gone, which the symbol table
            // lacks.
            string a2l = Data("Smi/Controller.a2l").Replace(
                "  /end MODULE",
                "    /begin MEASUREMENT Gone \"\"\n      UBYTE NO_COMPU_METHOD 0 0 0 255\n      ECU_ADDRESS 0x0000 /* @MemoryAddress@Controller_Gone@ */\n    /end MEASUREMENT\n  /end MODULE");
            using (var program = new ProgramRunner())
            {
                // The exit code is ignored; only the message in the output is checked.
                Build(program, "Controller.a2l", a2l);

                Assert.Contains("SymbolNameNotFoundMessage: Controller_Gone", program.Output);
            }
        }

        [Fact]
        public void VariablesGetTheSymbolAddressPlusTheirAlignedOffsetAndADefinedRecordLayout()
        {
            using (var files = new ProgramRunner())
            {
                // A minimal symbol table with one symbol, Params, at 0x2000, which is the base for
                // both variables below.
                string table = files.Write("Vpu.xml", "<ddObj><SymbolsObj><ModulenameObj name=\"Vpu\"><SymbolnameObj name=\"Params\"><AddressProperty>0x2000</AddressProperty></SymbolnameObj></ModulenameObj></SymbolsObj></ddObj>");
                IVariableDescriptionWriter writer = CreateWriter();
                // The writer takes its symbol addresses from this build result's symbol table.
                writer.BuildResult = new BuildResult { SymbolTableFile = new FileDescriptorBase(table) };

                // Gain: behind three UInt16; Level: behind a UInt8, aligned to the struct's 4.
                var gain = new RawVariableDescriptor("Gain", BaseType.Int8, "Params") { WriteAccess = VariableWriteAccess.ReadWrite };
                gain.Offset.Add(new OffsetItem(BaseType.UInt16) { Count = 3 });
                var level = new RawVariableDescriptor("Level", BaseType.UInt32, "Params") { WriteAccess = VariableWriteAccess.Read };
                level.Offset.Add(new OffsetItem(BaseType.UInt8) { Count = 1 });
                // A zero-count UInt32 item adds no bytes but raises the alignment to 4, so Level's
                // offset of 1 rounds up to 4 and gives 0x2004.
                level.Offset.Add(new OffsetItem(BaseType.UInt32) { Count = 0 });
                writer.VariableDescriptionTree.AddVariableDescriptor(gain);
                writer.VariableDescriptionTree.AddVariableDescriptor(level);
                writer.CreateResult(files.PathOf("Vpu.a2l"));

                string a2l = File.ReadAllText(files.PathOf("Vpu.a2l"));
                // The search begins at the first CHARACTERISTIC and is cut at its first /end, so
                // 0x2006 must lie inside Gain's block. Being ReadWrite, Gain is the variable
                // written as a CHARACTERISTIC.
                string characteristic = a2l.Substring(a2l.IndexOf("/begin CHARACTERISTIC", StringComparison.Ordinal));
                Assert.Contains("0x2006", characteristic.Substring(0, characteristic.IndexOf("/end", StringComparison.Ordinal)));
                Assert.Contains("ECU_ADDRESS 0x2004", a2l);
                // The record layout is named from Int8, and a matching RECORD_LAYOUT definition
                // must also be written.
                Assert.Contains("*/      Scalar_SBYTE", characteristic);
                Assert.Contains("/begin RECORD_LAYOUT Scalar_SBYTE", a2l);
            }
        }

        [Fact]
        public void CustomSectionsAndMissingModParAreInsertedWhereTheA2lHasThem()
        {
            using (var files = new ProgramRunner())
            {
                // This existing A2L has MOD_COMMON with its own BYTE_ORDER but no MOD_PAR.
                string existing = files.Write("Vpu.a2l", "/begin PROJECT Vpu \"\"\n  /begin MODULE Vpu \"\"\n    /begin MOD_COMMON \"\"\n      BYTE_ORDER MSB_FIRST\n    /end MOD_COMMON\n  /end MODULE\n/end PROJECT\n");
                IVariableDescriptionWriter writer = CreateWriter(existing);
                // Returns text for A2ML and IF_DATA XCP; any other section gets a memory segment,
                // which must end up inside MOD_PAR.
                writer.AddCustomVariableSection += section => section == CustomVariableSection.A2Ml ? "/begin A2ML\n/end A2ML"
                    : section == CustomVariableSection.IfDataXcp ? "/begin IF_DATA XCP\n/end IF_DATA XCP" : "/begin MEMORY_SEGMENT Ram \"\"\n/end MEMORY_SEGMENT";
                writer.CreateResult(files.PathOf("Result.a2l"));

                string a2l = File.ReadAllText(files.PathOf("Result.a2l"));
                // The spacing in "/end   MOD_PAR" must match the writer's output exactly.
                int[] order = new[] { "/begin MODULE", "/begin A2ML", "/begin IF_DATA XCP", "/begin MOD_COMMON", "/end MOD_COMMON", "/begin MOD_PAR", "/begin MEMORY_SEGMENT", "/end   MOD_PAR", "/end MODULE" }
                    .Select(part => a2l.IndexOf(part, StringComparison.Ordinal)).ToArray();
                // The first marker must be found, and each later index must be greater than the
                // one before, so a missing marker (-1) also fails.
                Assert.True(order[0] >= 0 && Enumerable.Range(1, order.Length - 1).All(i => order[i] > order[i - 1]), a2l);
                // The existing BYTE_ORDER is kept and no second one is added.
                Assert.Single(a2l.Split('\n'), line => line.Contains("BYTE_ORDER"));
            }
        }

        [Fact]
        public void ModuleWhoseDescriptionHasPunctuationIsFound()
        {
            using (var files = new ProgramRunner())
            {
                // The comma and period in the module's description must not stop the writer from
                // finding the module and adding MOD_PAR.
                string existing = files.Write("Vpu.a2l", "/begin PROJECT Vpu \"\"\n  /begin MODULE Vpu \"Vpu model, v1.0\"\n  /end MODULE\n/end PROJECT\n");
                CreateWriter(existing).CreateResult(files.PathOf("Result.a2l"));

                Assert.Contains("/begin MOD_PAR", File.ReadAllText(files.PathOf("Result.a2l")));
            }
        }
    }
}
