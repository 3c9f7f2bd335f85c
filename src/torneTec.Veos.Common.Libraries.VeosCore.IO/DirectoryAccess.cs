using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace torneTec.Veos.Common.Libraries.VeosCore.IO
{
    /// <summary>
    /// Access to a directory of the simulator, named within its parent directory.
    /// </summary>
    public class DirectoryAccess
    {
        #region Constructors

        /// <summary>
        /// Creates the access to a directory.
        /// </summary>
        /// <param name="name">The name of the directory in its parent; without a parent, its path.</param>
        /// <param name="parent">The parent directory, or null.</param>
        public DirectoryAccess(string name, DirectoryAccess parent)
        {
            this.FullPath = parent == null ? Path.GetFullPath(name) : Path.Combine(parent.FullPath, name);
        }

        #endregion

        #region Properties

        /// <summary>Gets the full path of the directory.</summary>
        public string FullPath { get; private set; }

        /// <summary>Gets whether the directory exists.</summary>
        public bool Exists
        {
            get { return Directory.Exists(this.FullPath); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the directory (and its missing parents).
        /// </summary>
        public void Create()
        {
            Directory.CreateDirectory(this.FullPath);
        }

        /// <summary>
        /// Lists the files of the directory that match a filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The matching files; none if the directory does not exist.</returns>
        public IEnumerable<FileAccess> ListFiles(Func<FileAccess, bool> filter)
        {
            if (!this.Exists)
            {
                return Enumerable.Empty<FileAccess>();
            }

            return Directory.GetFiles(this.FullPath).Select(file => new FileAccess(this, Path.GetFileName(file))).Where(filter).ToList();
        }

        #endregion
    }
}
