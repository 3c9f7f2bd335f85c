using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation;
using V3 = torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3;

namespace torneTec.Veos.Common.Components.SystemBuilder.Internal
{
    /// <summary>
    /// A V-ECU implementation container (.ctlgz) as TargetLink's V-ECU container export writes it: a zip archive with
    /// the catalog (&lt;name&gt;.ctlg) at its root and the files the catalog lists, by their paths relative to it. Of
    /// these, the C files (type CSource: sources and headers) are the application's and the ECU configuration values
    /// (type EcucValues) configure its basic software.
    /// </summary>
    internal class VEcuContainer
    {
        #region Fields

        /// <summary>The extension of a catalog.</summary>
        private const string CatalogExtension = ".ctlg";

        /// <summary>The type of the C files in a catalog.</summary>
        private const string CSourceType = "CSource";

        /// <summary>The type of the ECU configuration values in a catalog.</summary>
        private const string EcucValuesType = "EcucValues";

        #endregion

        #region Constructors

        private VEcuContainer()
        {
            this.SourceFiles = new List<string>();
            this.HeaderFiles = new List<string>();
            this.EcucValuesFiles = new List<string>();
        }

        #endregion

        #region Properties

        /// <summary>Gets the C source files of the application (full paths).</summary>
        public IList<string> SourceFiles { get; private set; }

        /// <summary>Gets the C header files of the application (full paths).</summary>
        public IList<string> HeaderFiles { get; private set; }

        /// <summary>Gets the files of the ECU configuration values (full paths).</summary>
        public IList<string> EcucValuesFiles { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens a container: unpacks it into a folder and reads its catalog. A container that cannot be read (no zip
        /// archive, no catalog, a catalog that cannot be read, a file the catalog lists that is missing) is reported
        /// with a <see cref="ContainerCannotBeReadMessage"/>.
        /// </summary>
        /// <param name="containerFile">The container (.ctlgz).</param>
        /// <param name="directory">The folder the container is unpacked into (full path); existing files are replaced.</param>
        /// <returns>The container's files, or null if it cannot be read.</returns>
        public static VEcuContainer Open(string containerFile, string directory)
        {
            // Ordinal comparison: a catalog path that differs from the archive entry only in case
            // counts as missing.
            var unpackedFiles = new HashSet<string>(StringComparer.Ordinal);
            string catalogFile;
            try
            {
                // Only archive and file errors become a message, including an entry that escapes
                // the folder; other exceptions reach the caller.
                catalogFile = Unpack(containerFile, directory, unpackedFiles);
            }
            catch (Exception e) when (e is InvalidDataException || e is IOException || e is UnauthorizedAccessException)
            {
                new ContainerCannotBeReadMessage(containerFile, e.Message).Submit();
                return null;
            }

            if (catalogFile == null)
            {
                new ContainerCannotBeReadMessage(containerFile, "It has no catalog (" + CatalogExtension + " file) at its root.").Submit();
                return null;
            }

            var catalog = new ContainerCatalogXmlDocument { XmlFile = catalogFile };
            try
            {
                catalog.ReadXmlFile();
            }
            catch (XmlException e)
            {
                new ContainerCannotBeReadMessage(containerFile, Path.GetFileName(catalogFile) + ": " + e.Message).Submit();
                return null;
            }

            var container = new VEcuContainer();
            // Ablocks without files are skipped, since SelectMany cannot take their null file
            // collection.
            IEnumerable<V3.File> files = catalog.RootElement.Ablocks.AblockCollection.Where(ablock => ablock.Files != null).SelectMany(ablock => ablock.Files.FileCollection);
            foreach (V3.File file in files)
            {
                // The path is trimmed and made full like the paths in Unpack, so it can match an
                // entry of the set.
                string path = Path.GetFullPath(Path.Combine(directory, file.Value.Trim()));
                // One missing file rejects the whole container; the files already unpacked stay in
                // the folder.
                if (!unpackedFiles.Contains(path))
                {
                    new ContainerCannotBeReadMessage(containerFile, "The file " + file.Value.Trim() + " of its catalog is missing.").Submit();
                    return null;
                }

                // Files of other types are ignored. Of the C files, only ".h" files, in any case,
                // count as headers.
                if (file.Type == EcucValuesType)
                {
                    container.EcucValuesFiles.Add(path);
                }
                else if (file.Type == CSourceType)
                {
                    (string.Equals(Path.GetExtension(path), ".h", StringComparison.OrdinalIgnoreCase) ? container.HeaderFiles : container.SourceFiles).Add(path);
                }
            }

            return container;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Unpacks a container into a folder.
        /// </summary>
        /// <param name="containerFile">The container.</param>
        /// <param name="directory">The folder.</param>
        /// <param name="unpackedFiles">Gets the full paths of the unpacked files.</param>
        /// <returns>The catalog in the folder, or null if the container has none at its root.</returns>
        private static string Unpack(string containerFile, string directory, ISet<string> unpackedFiles)
        {
            string catalogFile = null;
            using (ZipArchive archive = ZipFile.OpenRead(containerFile))
            {
                // Directory entries have an empty name and are skipped; their folders are created
                // from the file paths.
                foreach (ZipArchiveEntry entry in archive.Entries.Where(entry => entry.Name.Length > 0))
                {
                    string path = Path.GetFullPath(Path.Combine(directory, entry.FullName));
                    // The trailing separator keeps a sibling folder out: "C:\out2\a.c" does not
                    // start with "C:\out\".
                    string root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException("Its entry " + entry.FullName + " lies outside the folder it is unpacked into.");
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // Existing files are overwritten.
                    entry.ExtractToFile(path, true);
                    unpackedFiles.Add(path);
                    // Only an entry at the root, whose full name is its name, counts as the
                    // catalog; with several, the last one wins.
                    if (entry.FullName == entry.Name && string.Equals(Path.GetExtension(entry.Name), CatalogExtension, StringComparison.OrdinalIgnoreCase))
                    {
                        catalogFile = path;
                    }
                }
            }

            return catalogFile;
        }

        #endregion
    }
}
