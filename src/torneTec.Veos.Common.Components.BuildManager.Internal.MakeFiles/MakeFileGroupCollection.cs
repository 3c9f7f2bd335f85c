/*
 * Holds the four fixed file groups of a makefile: source, assembler, object and library files. The
 * constructor creates each group once, with its identifier and matching CodeFileFormat, so each
 * group's file set accepts only descriptors of that format. The getters return these same
 * instances every time, and callers fill the groups through their Files collections.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Make;

namespace torneTec.Veos.Common.Components.BuildManager.Internal.MakeFiles
{
    /// <summary>
    /// Combines the file groups used in a makefile.
    /// </summary>
    internal class FileGroupCollection: IFileGroupCollection
    {
        #region Constants

        /// <summary>
        /// Group identifiers. FileGroup upper-cases them, so the group names become SOURCEFILES,
        /// ASSEMBLERFILES, OBJECTFILES and LIBRARYFILES.
        /// </summary>
        private const string FileGroupIdentifierSourcefiles = "SourceFiles";

        private const string FileGroupIdentifierAssemblerfiles = "AssemblerFiles";

        private const string FileGroupIdentifierObjectfiles = "ObjectFiles";

        private const string FileGroupIdentifierLibraryfiles = "LibraryFiles";

        #endregion

        #region Fields

        private IFileGroup sourceFiles;

        private IFileGroup libraryFiles;

        private IFileGroup objectFiles;

        private IFileGroup assemblerFiles;

        #endregion

        public FileGroupCollection()
        {
            // Each name is paired with its format here; swapping a pair would make a group reject
            // the files its name suggests.
            this.assemblerFiles = new FileGroup(FileGroupIdentifierAssemblerfiles, CodeFileFormat.AssemblerFile);
            this.libraryFiles = new FileGroup(FileGroupIdentifierLibraryfiles, CodeFileFormat.LibraryFile);
            this.objectFiles = new FileGroup(FileGroupIdentifierObjectfiles, CodeFileFormat.ObjectFile);
            this.sourceFiles = new FileGroup(FileGroupIdentifierSourcefiles, CodeFileFormat.SourceFile);
        }

        #region IFileGroupCollection Members

        public IFileGroup SourceFiles
        {
            get
            {
                return this.sourceFiles;
            }
        }

        public IFileGroup LibraryFiles
        {
            get
            {
                return this.libraryFiles;
            }
        }

        public IFileGroup ObjectFiles
        {
            get
            {
                return this.objectFiles;
            }
        }

        public IFileGroup AssemblerFiles
        {
            get
            {
                return this.assemblerFiles;
            }
        }

        #endregion
    }
}
