// Stand-in for SystemDesk's Container Manager API (ContainerApi): container synchronisation, which brings a container
// (a catalog with its files, or a zipped container .ctlgz) into a container set: the files are copied beside the
// set's catalog file, the catalog is written there and registered in the container set file. Written from the calls
// of TargetLink's container import/export handler (002); it is not SystemDesk's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerWorkflow.V110;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;

namespace torneTec.SystemDesk.ContainerManager.ContainerApi
{
    /// <summary>
    /// Synchronises a container with a container set. A container set file lists its containers:
    /// <c>&lt;ContainerSet&gt;&lt;Container Catalog="name.ctlg" Path="..." Uuid="..."/&gt;&lt;/ContainerSet&gt;</c>.
    /// </summary>
    public class ContainerSynchronizationController
    {
        #region Fields

        /// <summary>The extension of a catalog file.</summary>
        private const string CatalogExtension = ".ctlg";

        /// <summary>The extension of a zipped container.</summary>
        private const string ZippedContainerExtension = ".ctlgz";

        /// <summary>The catalog file to write in the container set.</summary>
        private string catalogFile;

        /// <summary>The container set file.</summary>
        private string containerSetFile;

        /// <summary>The catalog to synchronise.</summary>
        private Catalog catalog;

        /// <summary>Where the relative file paths of the catalog start.</summary>
        private string sourceDirectory;

        /// <summary>The path of what the container holds, for the container set.</summary>
        private string path;

        /// <summary>The folder a zipped container was extracted to, null if none.</summary>
        private string extractedDirectory;

        #endregion

        #region Properties

        /// <summary>Gets the AUTOSAR files that the last synchronisation added or changed; null before one.</summary>
        public IList<string> UpdatedAutosarFiles { get; private set; }

        /// <summary>Gets or sets whether A2L files are synchronised (default true).</summary>
        public bool ImportA2lFiles { get; set; } = true;

        #endregion

        #region Methods

        /// <summary>
        /// Prepares the import of a container into a container set; an error goes to the current message context.
        /// </summary>
        /// <param name="sourceCatalogFile">The catalog file of the container, or a zipped container (.ctlgz).</param>
        /// <param name="containerSetFile">The container set file.</param>
        /// <param name="catalog">The catalog, or null to read it from the catalog file.</param>
        public void Initialize(string sourceCatalogFile, string containerSetFile, Catalog catalog)
        {
            this.containerSetFile = containerSetFile;
            if (!System.IO.File.Exists(sourceCatalogFile))
            {
                new RawMessage(RawMessageSeverity.Error, "The catalog file " + sourceCatalogFile + " does not exist.").Submit();
                return;
            }
            if (string.Equals(Path.GetExtension(sourceCatalogFile), ZippedContainerExtension, StringComparison.OrdinalIgnoreCase))
            {
                this.extractedDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                ZipFile.ExtractToDirectory(sourceCatalogFile, this.extractedDirectory);
                string zipped = sourceCatalogFile;
                sourceCatalogFile = Directory.GetFiles(this.extractedDirectory, "*" + CatalogExtension).FirstOrDefault();
                if (sourceCatalogFile == null)
                {
                    new RawMessage(RawMessageSeverity.Error, "The zipped container " + zipped + " holds no catalog file.").Submit();
                    return;
                }
            }
            if (catalog == null)
            {
                ContainerCatalogXmlDocument document = new ContainerCatalogXmlDocument();
                document.XmlFile = sourceCatalogFile;
                document.ReadXmlFile();
                catalog = document.RootElement;
            }
            this.catalog = catalog;
            this.sourceDirectory = Path.GetDirectoryName(Path.GetFullPath(sourceCatalogFile));
            this.catalogFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(containerSetFile)), Path.GetFileName(sourceCatalogFile));
        }

        /// <summary>
        /// Prepares the export of a catalog whose files are at their places (rooted, or relative to the current
        /// directory) into a container set.
        /// </summary>
        /// <param name="catalogFile">The catalog file to write.</param>
        /// <param name="containerSetFile">The container set file.</param>
        /// <param name="catalog">The catalog.</param>
        /// <param name="path">The path of what the container holds (e.g. a software component).</param>
        /// <param name="uuid">The UUID of what the container holds; becomes the catalog's S if given.</param>
        public void Initialize(string catalogFile, string containerSetFile, Catalog catalog, string path, string uuid)
        {
            this.catalogFile = catalogFile;
            this.containerSetFile = containerSetFile;
            this.catalog = catalog;
            this.sourceDirectory = Environment.CurrentDirectory;
            this.path = path;
            if (!string.IsNullOrEmpty(uuid))
            {
                catalog.S = uuid;
            }
        }

        /// <summary>
        /// Copies the container's files that are missing or changed beside the catalog file (a rooted file goes to
        /// &lt;container&gt;/&lt;ablock&gt;/&lt;name&gt;, a relative one keeps its path), writes the catalog with the
        /// new relative paths and registers it in the container set. A missing file is an error in the context.
        /// </summary>
        /// <param name="context">The message context.</param>
        public void SynchronizeFilesAndXml(IMessageContext context)
        {
            try
            {
                List<string> updatedAutosarFiles = new List<string>();
                string targetDirectory = Path.GetDirectoryName(Path.GetFullPath(this.catalogFile));
                foreach (Ablock ablock in this.catalog.Ablocks.AblockCollection)
                {
                    foreach (ContainerCatalog.V3.File file in ablock.Files.FileCollection)
                    {
                        string mimeType = WorkflowManager.GetDefaultFileMimetype(file.Value, ScopeEnum.Global);
                        string source = Path.GetFullPath(Path.Combine(this.sourceDirectory, file.Value));
                        string relative = Path.IsPathRooted(file.Value) ? this.catalog.ShortName.Value + "/" + ablock.ShortName.Value + "/" + Path.GetFileName(file.Value) : file.Value;
                        string target = Path.GetFullPath(Path.Combine(targetDirectory, relative));
                        if (!System.IO.File.Exists(source))
                        {
                            (context as MessageContext ?? MessagePool.CurrentContext).Add(new RawMessage(RawMessageSeverity.Error, "The file " + source + " of container " + this.catalog.ShortName.Value + " does not exist."));
                            continue;
                        }
                        if (!this.ImportA2lFiles && mimeType == WorkflowManager.GetDefaultFileMimetype(".a2l", ScopeEnum.Global))
                        {
                            continue;
                        }
                        if (source != target && (!System.IO.File.Exists(target) || !System.IO.File.ReadAllBytes(source).SequenceEqual(System.IO.File.ReadAllBytes(target))))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            System.IO.File.Copy(source, target, true);
                            if (mimeType == WorkflowManager.AutosarMimeType)
                            {
                                updatedAutosarFiles.Add(target);
                            }
                        }
                        file.Value = relative;
                    }
                }

                ContainerCatalogXmlDocument document = new ContainerCatalogXmlDocument();
                document.RootElement = this.catalog;
                document.XmlFile = this.catalogFile;
                document.WriteXmlFile();
                this.RegisterInContainerSet(targetDirectory);
                this.UpdatedAutosarFiles = updatedAutosarFiles;
            }
            finally
            {
                if (this.extractedDirectory != null)
                {
                    Directory.Delete(this.extractedDirectory, true);
                    this.extractedDirectory = null;
                }
            }
        }

        /// <summary>
        /// Adds the catalog to the container set file (replacing an entry of the same catalog), creating the file.
        /// </summary>
        /// <param name="catalogDirectory">The folder of the catalog file.</param>
        private void RegisterInContainerSet(string catalogDirectory)
        {
            string setDirectory = Path.GetDirectoryName(Path.GetFullPath(this.containerSetFile));
            string catalogName = catalogDirectory == setDirectory ? Path.GetFileName(this.catalogFile) : Path.GetFullPath(this.catalogFile);
            XDocument set = System.IO.File.Exists(this.containerSetFile) ? XDocument.Load(this.containerSetFile) : new XDocument(new XElement("ContainerSet"));
            set.Root.Elements("Container").Where(container => (string)container.Attribute("Catalog") == catalogName).Remove();
            set.Root.Add(new XElement("Container",
                new XAttribute("Catalog", catalogName),
                this.path == null ? null : new XAttribute("Path", this.path),
                this.catalog.S == null ? null : new XAttribute("Uuid", this.catalog.S)));
            Directory.CreateDirectory(setDirectory);
            set.Save(this.containerSetFile);
        }

        #endregion
    }
}
