using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.BuilderCore.IO
{
    /// <summary>
    /// Describes a file a VPU is built from, with its format and the platform it is built for.
    /// </summary>
    public class CodeFileDescriptor : FileDescriptorBase, ICodeFileDescriptor
    {
        #region Constructors

        /// <summary>
        /// Creates the descriptor of a code file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <param name="fileFormat">The format of the file.</param>
        public CodeFileDescriptor(string path, CodeFileFormat fileFormat)
            : base(path)
        {
            this.FileFormat = fileFormat;
        }

        #endregion

        #region Properties

        /// <summary>Gets the format of the file.</summary>
        public CodeFileFormat FileFormat { get; private set; }

        /// <summary>Gets the name of the file, with its extension.</summary>
        public string Name
        {
            get { return System.IO.Path.GetFileName(this.FullPath); }
        }

        /// <summary>Gets the directory of the file.</summary>
        public string Path
        {
            get { return System.IO.Path.GetDirectoryName(this.FullPath); }
        }

        /// <summary>Gets or sets the platform the file is built for.</summary>
        public ITargetPlatform TargetPlatform { get; set; }

        #endregion
    }
}
