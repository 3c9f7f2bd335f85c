/*
 * Named group of code files for a makefile, limited to one format. The constructor rejects a null,
 * empty or whitespace name with ArgumentNullException, stores the name upper-cased and creates a
 * LimitedCodeFileSet bound to the given format.
 */
using System;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Make;

namespace torneTec.Veos.Common.Components.BuildManager.Internal.MakeFiles
{
    /// <summary>
    /// Implementation of the abstraction for a group of files in a makefile.
    /// </summary>
    internal class FileGroup: IFileGroup
    {
        #region Constructors

        public FileGroup(string name, CodeFileFormat format)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name");
            }

            this.files = new LimitedCodeFileSet(format);
            // Invariant upper-casing gives the same name on every culture; for example
            // "SourceFiles" becomes "SOURCEFILES".
            this.name = name.ToUpperInvariant();
        }

        #endregion

        #region IFileGroup Members

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public ILimitedCodeFileSet Files
        {
            get
            {
                return this.files;
            }
        }

        #endregion

        #region Fields

        private readonly string name;

        private readonly LimitedCodeFileSet files;
        #endregion
    }
}
