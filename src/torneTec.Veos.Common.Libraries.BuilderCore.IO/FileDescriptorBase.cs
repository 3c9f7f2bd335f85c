using System.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.BuilderCore.IO
{
    /// <summary>
    /// Describes a file by its path.
    /// </summary>
    public class FileDescriptorBase : IFileDescriptor
    {
        #region Constructors

        /// <summary>
        /// Creates the descriptor of a file.
        /// </summary>
        /// <param name="path">The path of the file; a relative path is taken from the current directory.</param>
        public FileDescriptorBase(string path)
        {
            this.FullPath = Path.GetFullPath(path);
        }

        #endregion

        #region Properties

        /// <summary>Gets the full path of the file.</summary>
        public string FullPath { get; private set; }

        /// <summary>Gets whether the file exists.</summary>
        public bool Exists
        {
            get { return File.Exists(this.FullPath); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the full path of the file.
        /// </summary>
        /// <returns>The full path.</returns>
        public override string ToString()
        {
            return this.FullPath;
        }

        #endregion
    }
}
