/*
 * Packs a V-ECU container zip the way a container export lays it out, with a C source, values
 * files under EcuConfiguration/ and, optionally, a Vecu.ctlg catalog listing them. It then runs
 * the program on it through ProgramRunner. The main test checks the generated files, the .osa's
 * simulation system, its A2L XCP sections and its symbol addresses. The other tests check the exit
 * codes and messages for an unsupported analysis, an unknown board, a missing catalog and a
 * missing listed file.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// VpuGenerator on a V-ECU container (.ctlgz) as TargetLink's V-ECU export packs it: the ECU configuration through
    /// the code generators, the container's and the generated C files through the BuildManager, the A2L with the XCP
    /// service's sections, the .osa.
    /// </summary>
    public class CtlgzTests
    {
        /// <summary>
        /// The ECU configuration: Det, Sab, EcuM, NvM (two blocks), SimFrame (two ports), Com, the idealized bus interface (a LIN controller, made FlexRay by the build test)
        /// with the EcuC it reads, the XCP service, an Os without definition.
        /// </summary>
        private static readonly string[] EcuConfiguration =
        {
            "CodeGeneration/DetValues.arxml", "CodeGeneration/SabValues.arxml", "DemEcumNvm/EcuMValues.arxml", "DemEcumNvm/NvMValues.arxml", "Frame/DsSimFrame.arxml",
            "Com/ComValues.arxml", "IdIf/DsIdBusIfValues.arxml", "IdIf/EcuCValues.arxml", "Ctlgz/DsXCP.arxml", "Ctlgz/Os.arxml",
        };

        /// <summary>
        /// Writes in/Vecu.ctlgz: the software component's C file, the values files and, if wanted, the catalog Vecu.ctlg
        /// that lists them.
        /// </summary>
        private static void WriteContainer(ProgramRunner program, bool withCatalog, params string[] valuesFiles)
        {
            // Write makes the in folder and returns the path. The file is deleted because
            // ZipFile.Open in Create mode opens with CreateNew and would throw on an existing
            // file.
            string container = program.Write("in/Vecu.ctlgz", string.Empty);
            File.Delete(container);
            using (ZipArchive zip = ZipFile.Open(container, ZipArchiveMode.Create))
            {
                // The catalog's file list starts with the C source. Each values file is stored
                // under EcuConfiguration/ by file name only, so two values files with the same
                // name would give the same entry.
                var files = new XElement("Files", new XElement("File", new XAttribute("Type", "CSource"), "Source/Controller.c"));
                Add(zip, "Source/Controller.c", "int Controller_Counter;\nvoid Controller_Step(void) { Controller_Counter++; }\n");
                foreach (string values in valuesFiles)
                {
                    string entry = "EcuConfiguration/" + Path.GetFileName(values);
                    Add(zip, entry, Data(values));
                    files.Add(new XElement("File", new XAttribute("Type", "EcucValues"), entry));
                }

                if (withCatalog)
                {
                    // Without the catalog, the zip holds only the listed files; the last test uses
                    // this to provoke the no-catalog error.
                    Add(zip, "Vecu.ctlg", new XElement("Catalog", new XElement("ShortName", "Vecu"), new XElement("Ablocks", new XElement("Ablock", files))).ToString());
                }
            }
        }

        private static void Add(ZipArchive zip, string entry, string text)
        {
            // Disposing the writer flushes the text into the entry before the next entry is
            // created.
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
            {
                writer.Write(text);
            }
        }

        [Fact]
        public void ContainerBecomesOsaWithGeneratedFilesPortsAndAnA2lWithTheXcpServicesPortsAndBuffer()
        {
            using (var program = new ProgramRunner())
            {
                WriteContainer(program, true, EcuConfiguration);
                // Update mode changes the container in place after WriteContainer has closed it.
                using (ZipArchive zip = ZipFile.Open(program.PathOf("in/Vecu.ctlgz"), ZipArchiveMode.Update))
                {
                    // The idealized bus controller simulates FlexRay.
                    ZipArchiveEntry idIf = zip.GetEntry("EcuConfiguration/DsIdBusIfValues.arxml");
                    string values;
                    using (var reader = new StreamReader(idIf.Open()))
                    {
                        values = reader.ReadToEnd();
                    }

                    // A zip entry cannot be overwritten, so the old one is deleted and a new one
                    // is added with ">LIN<" replaced textually.
                    idIf.Delete();
                    Add(zip, "EcuConfiguration/DsIdBusIfValues.arxml", values.Replace(">LIN<", ">FlexRay<"));

                    // The RTE header of the NvM's software component, which the generated NvM_Rte_generated.h includes.
                    Add(zip, "Rte_NvMSwc.h", Data("DemEcumNvm/Rte_NvMSwc.h"));
                }

                // IdIf.c uses the handles of the PDU router's configuration, which is not generated.
                Assert.True(program.Run("-i in/Vecu.ctlgz -j 31000 -e 31002 -b 4096 -m CFLAGS+=-DPduR_SpeedRx=0,CFLAGS+=-DPduR_LampTx=1") == 0, program.Output);
                // The Os file has no module definition and is only reported, since the run still
                // exits 0. The -b value 4096 reappears below as DAQ_MEMORY_CONSUMPTION, and -j/-e
                // as the two XCP ports.
                Assert.Matches("ModuleConfigurationCannotBeLoadedMessage: .*Os.arxml, /AUTOSAR/Os, No module definition", program.Output);
                Assert.DoesNotContain("ModuleConfigurationNotSupportedMessage", program.Output);
                Assert.DoesNotContain("InvalidBidirectionalReferenceFoundMessage", program.Output);
                Assert.DoesNotContain("SymbolNameNotFoundMessage", program.Output);
                // Generated sources are written to Vecu_VpuGenerator in the runner's folder.
                foreach (string file in new[] { "Det_Cfg.h", "Sab_Cfg.h", "EcuM_Cfg.h", "Osim_VpuPorts.c", "Com.c", "IdIf.c" })
                {
                    Assert.True(File.Exists(program.PathOf("Vecu_VpuGenerator/" + file)), file);
                }

                using (ZipArchive osa = ZipFile.OpenRead(program.PathOf("Vecu.osa")))
                {
                    XElement vpu = XDocument.Load(osa.GetEntry("SimulationSystem.xml").Open()).Root.Element("Vpu");
                    XElement torque = vpu.Elements("Port").Single(port => (string)port.Attribute("Name") == "Torque");
                    // Direction, AccessIndex and ArraySize are joined so one comparison checks all
                    // three ("Out", "1", "3").
                    Assert.Equal("Out 1 3", string.Join(" ", (string)torque.Attribute("Direction"), (string)torque.Attribute("AccessIndex"), (string)torque.Attribute("ArraySize")));
                    Assert.Equal("31000 31002", string.Join(" ", (string)vpu.Element("Xcp").Attribute("InternalPort"), (string)vpu.Element("Xcp").Attribute("ExternalPort")));
                    Assert.NotNull(osa.GetEntry("Vecu/Vecu.so"));

                    string a2l = new StreamReader(osa.GetEntry("Vecu/Vecu.a2l").Open()).ReadToEnd();
                    Assert.Contains("/begin A2ML", a2l);
                    // The lazy, single-line pattern takes the body of each XCP_ON_TCP_IP section
                    // separately; the next check expects two, internal port first.
                    string[] services = Regex.Matches(a2l, @"/begin XCP_ON_TCP_IP(.*?)/end XCP_ON_TCP_IP", RegexOptions.Singleline).Cast<Match>().Select(match => match.Groups[1].Value).ToArray();
                    Assert.Equal(new[] { "31000", "31002" }, services.Select(service => Regex.Match(service, @"(\d+)\s+/\* port \*/").Groups[1].Value));
                    Assert.All(services, service => Assert.Contains("/begin DAQ_MEMORY_CONSUMPTION 4096 ", service));
                    Assert.All(services, service => Assert.Contains("/begin EVENT \"Task10ms\" \"Task10ms\" 1 DAQ 255 10 6 0 /end EVENT", service));
                    Assert.Contains("SimulationTime", a2l);

                    // The generic implementations (Det, EcuM, NvM, the Osim runtime) are in the VPU: the A2L has their addresses.
                    XElement[] symbols = XDocument.Load(osa.GetEntry("Vecu/Vecu.xml").Open()).Descendants("SymbolnameObj").ToArray();
                    XElement counter = symbols.Single(symbol => (string)symbol.Attribute("name") == "Det_ErrorCounter");
                    string address = Regex.Match(a2l, @"NumberOfErrors\s.*?ECU_ADDRESS (0x[0-9A-Fa-f]+)", RegexOptions.Singleline).Groups[1].Value;
                    // The A2L address of NumberOfErrors must equal Det_ErrorCounter's address in
                    // Vecu.xml, both parsed as hex. The nonzero check keeps two zero addresses
                    // from passing.
                    Assert.Equal(Convert.ToUInt64((string)counter.Element("AddressProperty"), 16), Convert.ToUInt64(address, 16));
                    Assert.NotEqual(0UL, Convert.ToUInt64(address, 16));

                    // The second NVRAM block's NV data lies in NvM_NvBlockData behind the first block's 4 bytes.
                    XElement blockData = symbols.Single(symbol => (string)symbol.Attribute("name") == "NvM_NvBlockData");
                    string block3 = Regex.Match(a2l, @"NvBlockData_Block3\s.*?ECU_ADDRESS (0x[0-9A-Fa-f]+)", RegexOptions.Singleline).Groups[1].Value;
                    // Example: if NvM_NvBlockData is at 0x1000, NvBlockData_Block3 must be at
                    // 0x1004.
                    Assert.Equal(Convert.ToUInt64((string)blockData.Element("AddressProperty"), 16) + 4, Convert.ToUInt64(block3, 16));
                }
            }
        }

        [Fact]
        public void CodeSizeAnalysisReachesTheBuildAndIsRefusedOnHostPc()
        {
            using (var program = new ProgramRunner())
            {
                WriteContainer(program, true, "CodeGeneration/DetValues.arxml", "Frame/DsSimFrame.arxml");

                // Exit code 2 together with the platform message shows the analysis option was
                // passed on to the build and refused there.
                Assert.Equal(2, program.Run("-i in/Vecu.ctlgz -a CodeSize"));
                Assert.Contains("CodeSizeAnalysisNotSupportedForPlatformMessage", program.Output);
            }
        }

        [Fact]
        public void TsmFileNamingAnUnknownBoardGivesNoTsmFound()
        {
            using (var program = new ProgramRunner())
            {
                WriteContainer(program, true, "CodeGeneration/DetValues.arxml");
                // The board and compiler names are joined as DS9999_GCC in the message.
                program.Write("tsm.xml", "<TargetSimulationConfig><TargetBoardName>DS9999</TargetBoardName><CompilerName>GCC</CompilerName></TargetSimulationConfig>");

                Assert.Equal(1, program.Run("-i in/Vecu.ctlgz -t tsm.xml"));
                Assert.Contains("No tsm found for DS9999_GCC", program.Output);
            }
        }

        [Fact]
        public void ContainerWithoutCatalogOrWithoutAListedFileFailsWithAMessage()
        {
            using (var program = new ProgramRunner())
            {
                WriteContainer(program, false, "CodeGeneration/DetValues.arxml");
                // A container without a catalog gives exit code 2 and names the container's full
                // path.
                Assert.Equal(2, program.Run("-i in/Vecu.ctlgz"));
                Assert.Contains("ContainerCannotBeReadMessage: " + program.PathOf("in/Vecu.ctlgz") + ", It has no catalog", program.Output);

                // The file unpacked by the first run is still in the source directory.
                WriteContainer(program, true, "CodeGeneration/DetValues.arxml");
                using (ZipArchive zip = ZipFile.Open(program.PathOf("in/Vecu.ctlgz"), ZipArchiveMode.Update))
                {
                    // Only the zip entry goes; the copy unpacked by the first run stays on disk,
                    // so the error must come from checking the container against its catalog.
                    zip.GetEntry("Source/Controller.c").Delete();
                }

                Assert.Equal(2, program.Run("-i in/Vecu.ctlgz"));
                Assert.Contains("The file Source/Controller.c of its catalog is missing.", program.Output);
            }
        }
    }
}
