/*
 * Exercises container export and import against in-memory data dictionaries. Each test instance
 * gets its own temporary folder, a fresh UUID, a current dictionary DD0 and a second dictionary
 * DD1 that imports target. Entries under /SubjectArea/ContainerExchange describe each file of a
 * container. Messages from the handler are copied into DD0's message stack to serve as assertion
 * text and as the source for message checks.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using torneTec.TargetLink;
using torneTec.TargetLink.SWContainerImportExportHandler;
using Xunit;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// Container export and import for TargetLink (002), called as TargetLink calls it (examples/TargetLinkHost).
    /// </summary>
    public class ContainerTests : IDisposable
    {
        /// <summary>
        /// The same path names the component's DD object and is stored as the container's SwcPath
        /// property, which links the two.
        /// </summary>
        private const string SwcPath = "/Pool/Autosar/SoftwareComponents/Controller";
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and UUID.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "ContainerTests_" + Guid.NewGuid().ToString("N"));
        private readonly string uuid = Guid.NewGuid().ToString();
        private readonly DataDictionary dd = DataDictionary.Current = new DataDictionary("DD0");

        public ContainerTests()
        {
            Directory.CreateDirectory(work);
            // DD1 is the import target; the tests reach it by name through
            // DataDictionary.Get("DD1") and the doImport argument.
            new DataDictionary("DD1");
            DdCMessageHandler.Shutdown();
        }

        public void Dispose()
        {
            // The whole folder, including exported and imported files, is removed after each test.
            Directory.Delete(work, true);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(work, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        private void AddEntry(string container, string filePath, string ablockKind, string category)
        {
            // The entry is named by the file name alone, so FilePath may be absolute (first test)
            // or relative to the DD (second test).
            DdObject entry = dd.Create("/SubjectArea/ContainerExchange/" + container + "/" + Path.GetFileName(filePath));
            entry.Properties["FilePath"] = filePath;
            entry.Properties["AblockKind"] = ablockKind;
            entry.Properties["Category"] = category;
        }

        private string DdMessages()
        {
            // Pending messages are moved into the dictionary's stack first; without that, the
            // joined text would lack the latest ones.
            DdCMessageHandler.Instance.dumpMessagesToDdMessageStack();
            return string.Join("\n", dd.MessageStack);
        }

        [Fact]
        public void SwcExportThenImportGivesBackTheComponent()
        {
            string cFile = Write("Source/Controller.c", "void Controller_Init(void) {}\n");
            AddEntry("Controller", cFile, "SourceFiles", "CSource");
            AddEntry("Controller", Write("Source/Controller.arxml", "<AUTOSAR><APPLICATION-SOFTWARE-COMPONENT-TYPE UUID=\"" + uuid + "\"><SHORT-NAME>Controller</SHORT-NAME></APPLICATION-SOFTWARE-COMPONENT-TYPE></AUTOSAR>"), "SoftwareComponents", "SwcDescription");
            // The container points to the component through SwcPath, and the component carries the
            // UUID that the import must carry over.
            dd.Create("/SubjectArea/ContainerExchange/Controller").Properties["SwcPath"] = SwcPath;
            dd.Create(SwcPath).Properties["Uuid"] = uuid;
            // No destination directory is set for this export. The import below reads
            // Controller.ctlg from the work folder, where this DD file lies.
            dd.FilePath = Path.Combine(work, "Controller.dd");

            Assert.True(new ExportHandlerBuilder { Containers = { "Controller" } }.CreateExportHandler().ExportContainers(), DdMessages());
            // Both calls return false on failure, and the dictionary's messages then show in the
            // assertion output.
            Assert.True(new SwcContainerImport().doImport(Path.Combine(work, "Import", "Import.cset"), Path.Combine(work, "Controller.ctlg"), true, true, "DD1"), DdMessages());

            Assert.Equal(uuid, DataDictionary.Get("DD1").Find(SwcPath).Properties["Uuid"]);
            // The C file lands under Import, then the container name, then its AblockKind, with
            // its content unchanged.
            Assert.Equal(File.ReadAllText(cFile), File.ReadAllText(Path.Combine(work, "Import", "Controller", "SourceFiles", "Controller.c")));
        }

        [Fact]
        public void VEcuExportWritesASignedCatalogZippedWithItsFiles()
        {
            Write("EcuConfiguration/Det.arxml", "<AUTOSAR/>");
            Write("Source/Controller.c", "int Controller_Counter;\n");
            AddEntry("ControllerVEcu", "EcuConfiguration/Det.arxml", "EcuConfiguration", "EcucValues");
            AddEntry("ControllerVEcu", "Source/Controller.c", "SourceFiles", "CSource");
            var builder = new ExportHandlerBuilder { ContainerType = ContainerTypeEnum.VECU, ContainerDestDirectory = work, Uuid = uuid, Containers = { "ControllerVEcu" } };

            Assert.True(builder.CreateExportHandler().ExportContainers(), DdMessages());

            // The export packs into <container>.ctlgz in ContainerDestDirectory, a zip whose
            // catalog is <container>.ctlg.
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(work, "ControllerVEcu.ctlgz")))
            {
                XElement catalog = XDocument.Load(zip.GetEntry("ControllerVEcu.ctlg").Open()).Root;
                // The catalog's S attribute carries the UUID passed to the builder.
                Assert.Equal(uuid, (string)catalog.Attribute("S"));
                Assert.NotEmpty((string)catalog.Element("Signature"));
                string[] files = catalog.Descendants("File").Select(file => file.Value).ToArray();
                // Files are listed with their relative paths, in the order the entries were added,
                // and each must also be packed in the zip.
                Assert.Equal(new[] { "EcuConfiguration/Det.arxml", "Source/Controller.c" }, files);
                Assert.All(files, file => Assert.NotNull(zip.GetEntry(file)));
                Assert.Equal("EcucValues", (string)catalog.Descendants("File").First().Attribute("Type"));
            }
        }

        [Fact]
        public void InvalidContainerSetPathGivesItsMessage()
        {
            // The DD names no container set and has no file: the container set path is empty.
            Assert.False(new ExportHandlerBuilder { Containers = { "Controller" } }.CreateExportHandler().ExportContainers());

            // A failed export reports its reason through the dictionary's messages rather than by
            // throwing.
            Assert.Contains("FAILURE #2102", DdMessages());
        }

        [Fact]
        public void ImportOfAMissingCatalogGivesTheContainerManagerError()
        {
            string missing = Path.Combine(work, "Missing.ctlg");

            // The import target path is never created; the missing catalog alone makes doImport
            // return false.
            Assert.False(new SwcContainerImport().doImport(Path.Combine(work, "Import.cset"), missing, true, true, "DD1"));

            Assert.Contains("FAILURE #2101 SWC Container Import/Export: The catalog file " + missing + " does not exist.", DdMessages());
        }
    }
}
