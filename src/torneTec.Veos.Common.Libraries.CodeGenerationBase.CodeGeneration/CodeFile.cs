using System.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration
{
    /// <summary>
    /// A written code file.
    /// </summary>
    internal class CodeFile : ICodeFile
    {
        #region Constructors

        /// <summary>
        /// Initializes a new code file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        public CodeFile(string path)
        {
            this.FullPath = Path.GetFullPath(path);
            this.Name = Path.GetFileName(path);
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public string Name { get; private set; }

        /// <inheritdoc />
        public string FullPath { get; private set; }

        #endregion
    }
}
