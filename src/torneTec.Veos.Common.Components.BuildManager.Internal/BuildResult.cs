/*
 * Holds the outputs of one target's build: the target platform, plus descriptors for the download,
 * executable, map, symbol table and code size analysis files, each settable and null until
 * assigned, and a collection of further custom files. The custom file collection is created in the
 * constructor, and only its contents can change, since no setter replaces it.
 */
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderCore.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using BuilderTypes = torneTec.Veos.Common.Libraries.BuilderTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    /// <summary>
    /// Container for information of a build process of a target.
    /// </summary>
    internal class BuildResult: BuilderTypes.Build.IBuildResult
    {
        #region Constructors

        public BuildResult()
        {
            // Starts empty; callers add extra output files to it through CustomFiles.
            this.customFiles = new FileCollection<IFileDescriptor>();
        }

        #endregion

        #region IBuildResult Members

        public BuilderTypes.CodeGeneration.ITargetPlatform TargetPlatform
        {
            get;
            set;
        }

        public BuilderTypes.IO.IFileDescriptor DownloadFile
        {
            get;
            set;
        }

        public BuilderTypes.IO.IFileDescriptor ExecutableFile
        {
            get;
            set;
        }

        public BuilderTypes.IO.IFileDescriptor MapFile
        {
            get;
            set;
        }

        public BuilderTypes.IO.IFileDescriptor SymbolTableFile
        {
            get;
            set;
        }

        public BuilderTypes.IO.IFileDescriptor CodeSizeAnalysisFile
        {
            get;
            set;
        }

        public BuilderTypes.IO.IFileCollection<BuilderTypes.IO.IFileDescriptor> CustomFiles
        {
            get
            {
                return this.customFiles;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Readonly reference, so every reader of CustomFiles sees the same collection.
        /// </summary>
        private readonly IFileCollection<IFileDescriptor> customFiles;

        #endregion

    }
}
