using System.IO;
using System.IO.Compression;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Class to export SWC contexts from an EcuC container set to container files.
    /// </summary>
    partial class VEcuContainerExport
    {
        #region Constants

        /// <summary>
        /// The extension of a zipped container.
        /// </summary>
        private const string ZippedContainerExtension = ".ctlgz";

        #endregion

        #region Methods

        /// <summary>
        /// Writes a catalog and its files into a zip archive beside the catalog (&lt;name&gt;.ctlgz): the catalog at
        /// the root, each file under its path relative to the catalog (a rooted path under its file name).
        /// </summary>
        /// <param name="catalogFile">The catalog file.</param>
        private void zipContainer(string catalogFile)
        {
            // The catalog is read back from disk, so the zip lists exactly what was written, not
            // the in-memory catalog.
            ContainerCatalogXmlDocument document = new ContainerCatalogXmlDocument();
            document.XmlFile = catalogFile;
            document.ReadXmlFile();
            string catalogDirectory = Path.GetDirectoryName(Path.GetFullPath(catalogFile));
            // The extension is replaced, not appended, so "Swc1.xml" becomes "Swc1.ctlgz".
            string zipFile = Path.ChangeExtension(catalogFile, ZippedContainerExtension);

            // ZipArchiveMode.Create refuses an existing file, so an earlier archive is deleted
            // first. File.Delete does not throw when the file is absent.
            System.IO.File.Delete(zipFile);
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(catalogFile, Path.GetFileName(catalogFile));
                foreach (Ablock ablock in document.RootElement.Ablocks.AblockCollection)
                {
                    foreach (torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.File file in ablock.Files.FileCollection)
                    {
                        // Zip entry names use forward slashes, so "src\a.c" is stored as
                        // "src/a.c". A rooted path keeps only its file name and lands at the
                        // archive root.
                        string entryName = Path.IsPathRooted(file.Value) ? Path.GetFileName(file.Value) : file.Value.Replace('\\', '/');
                        // Path.Combine returns a rooted file.Value unchanged. Relative values are
                        // resolved against the catalog's folder.
                        archive.CreateEntryFromFile(Path.Combine(catalogDirectory, file.Value), entryName);
                    }
                }
            }
        }

        #endregion
    }
}
