/*
 * Runs the VPU generator end to end on the sample controller model and inspects the .osa archive
 * it produces. Each test uses a ProgramRunner scratch area and writes the controller C source next
 * to the sample .smi. Two tests then run the program with "-i in/Controller.smi" and check the
 * exit code, the output and the produced files. The third builds the system builder component by
 * hand and calls BuildSynchronous. Symbols opens the finished archive to check which symbols were
 * linked into each module.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using torneTec.Veos.Common.Components.SystemBuilder;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// The system builder's build of a VPU from a .smi with its model C file, through the BuildManager, into the .osa.
    /// </summary>
    public class SystemBuilderTests
    {
        /// <summary>
        /// Static, so the sample source is read once and shared; the failure test appends to this
        /// text rather than editing a data file.
        /// </summary>
        private static readonly string ModelSource = Data("Smi/Controller.c");

        /// <summary>
        /// Gets the names of the symbols of a module (C file) in the symbol table of the .osa's VPU "Controller".
        /// </summary>
        private static List<string> Symbols(string osaFile, string module)
        {
            // A missing entry makes GetEntry return null, so Open throws and the test fails
            // instead of seeing an empty list.
            using (ZipArchive osa = ZipFile.OpenRead(osaFile))
            using (Stream table = osa.GetEntry("Controller/Controller.xml").Open())
            {
                // ToList is required because the LINQ query is lazy and must run before the
                // archive and stream are disposed; modules sharing the name contribute all their
                // symbols.
                return XDocument.Load(table).Descendants("ModulenameObj").Where(m => (string)m.Attribute("name") == module)
                    .Elements("SymbolnameObj").Select(s => (string)s.Attribute("name")).ToList();
            }
        }

        [Fact]
        public void SmiWithModelSourceBecomesOsaWithBinaryAndSymbolTable()
        {
            using (var program = new ProgramRunner())
            {
                program.WriteController("Controller.c", ModelSource);

                // The lone VPU's unconnected ports are a warning, not a failure.
                Assert.True(program.Run("-i in/Controller.smi") == 0, program.Output);
                Assert.Contains("VpuContainsUnconnectedVpuPortsMessage", program.Output);

                string osaFile = program.PathOf("Controller.osa");
                using (ZipArchive osa = ZipFile.OpenRead(osaFile))
                {
                    // Assert.Equal on sequences compares order and count, so the archive must hold
                    // exactly these five entries in this order.
                    Assert.Equal(
                        new[] { "SimulationSystem.xml", "Controller/Controller.so", "Controller/Controller.map", "Controller/Controller.xml", "Controller/Controller.a2l" },
                        osa.Entries.Select(entry => entry.FullName));
                    XElement vpu = XDocument.Load(osa.GetEntry("SimulationSystem.xml").Open()).Root.Element("Vpu");
                    XElement duty = vpu.Elements("Port").Single(port => (string)port.Attribute("Name") == "Duty");
                    // The four values are joined into one string so that one assertion shows every
                    // mismatch at once: the Tsm of the VPU, then the Direction, AccessIndex and
                    // ArraySize of port Duty.
                    Assert.Equal("HostPC_GCC Out 2 3", string.Join(" ", (string)vpu.Attribute("Tsm"), (string)duty.Attribute("Direction"), (string)duty.Attribute("AccessIndex"), (string)duty.Attribute("ArraySize")));
                    // Rasters are compared in document order, the faster rate first.
                    Assert.Equal(new[] { "0.001", "0.01" }, vpu.Elements("DaqRaster").Select(raster => (string)raster.Attribute("Rate")));
                }

                // Controller_U must come from the model's own module, and Task1 from the
                // AppFrm_generated module, so both the model code and the generated code are
                // linked.
                Assert.Contains("Controller_U", Symbols(osaFile, "Controller"));
                Assert.Contains("Task1", Symbols(osaFile, "AppFrm_generated"));
            }
        }

        [Fact]
        public void SyntaxErrorInModelSourceFailsWithGccsErrorInOutputAndMakeLog()
        {
            using (var program = new ProgramRunner())
            {
                // The incomplete declaration is appended after valid code, so gcc's error points
                // into Controller.c.
                program.WriteController("Controller.c", ModelSource + "float32 Controller_Broken = ;\n");

                // A failed build is expected to give exit code 2.
                Assert.Equal(2, program.Run("-i in/Controller.smi"));
                Assert.Matches("Controller.c:[0-9]+:[0-9]+: error:", program.Output);
                // The same gcc diagnostic must also be written to make.log in the working
                // directory.
                Assert.Matches("Controller.c:[0-9]+:[0-9]+: error:", File.ReadAllText(program.PathOf("make.log")));
                Assert.Contains("Generating VPU failed!", program.Output);
                // A failed build leaves no .osa behind.
                Assert.False(File.Exists(program.PathOf("Controller.osa")));
            }
        }

        [Fact]
        public void CustomMakefileLinesOfTheVpuBuilderReachTheMakeCall()
        {
            using (var files = new ProgramRunner())
            {
                files.WriteController("Controller.c", ModelSource);
                ISystemBuilder systemBuilder = Component<ISystemBuilder>();
                ISimulationSystemBuilder builder = systemBuilder.CreateSimulationSystemBuilder(files.PathOf("Controller.osa"));
                builder.TargetDirectory = files.PathOf("src");
                // The VPU builder is added from the .smi path and gets the same target directory
                // as the system builder.
                IVpuBuilder vpuBuilder = builder.AddNewVpuBuilder(files.PathOf("in/Controller.smi"));
                vpuBuilder.TargetDirectory = builder.TargetDirectory;
                // The define only changes the build if this line reaches make; the symbol check
                // below depends on that.
                vpuBuilder.MakePackage.CustomMakeFileOptions.Add("CFLAGS+=-DCONTROLLER_LIMIT=0.5f");

                // SuccessfulWithErrors is expected rather than a clean success, and the archive is
                // still written and read afterwards.
                Assert.Equal(BuildState.SuccessfulWithErrors, builder.BuildSynchronous());
                Assert.Contains("Controller_Limit", Symbols(files.PathOf("Controller.osa"), "Controller"));
            }
        }
    }
}
