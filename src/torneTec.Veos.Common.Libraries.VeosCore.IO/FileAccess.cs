using System.IO;

namespace torneTec.Veos.Common.Libraries.VeosCore.IO
{
    /// <summary>
    /// Access to a file in a directory of the simulator.
    /// </summary>
    public class FileAccess
    {
        #region Constructors

        /// <summary>
        /// Creates the access to a file.
        /// </summary>
        /// <param name="directory">The directory of the file.</param>
        /// <param name="name">The name of the file.</param>
        public FileAccess(DirectoryAccess directory, string name)
        {
            this.Name = name;
            this.FullPath = Path.Combine(directory.FullPath, name);
        }

        #endregion

        #region Properties

        /// <summary>Gets the name of the file.</summary>
        public string Name { get; private set; }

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
        /// Gets the short form of the file's full path (see <see cref="PathExtensions.ToShortPathName"/>).
        /// </summary>
        /// <returns>The short path.</returns>
        public string GetShortPath()
        {
            return this.FullPath.ToShortPathName(true);
        }

        #endregion
    }
}
