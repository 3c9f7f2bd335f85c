/*
 * Keeps written code files in a list, counted and enumerated in the order they were added; nothing
 * is ever removed.
 */
using System.Collections;
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration
{
    /// <summary>
    /// The code files written in a code generation, in the order they were written.
    /// </summary>
    internal class CodeFileCollection : ICodeFileCollection
    {
        #region Fields

        private readonly List<ICodeFile> files = new List<ICodeFile>();

        #endregion

        #region Properties

        /// <inheritdoc />
        public int Count
        {
            get { return this.files.Count; }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public void Add(ICodeFile codeFile)
        {
            // Nothing checks for duplicates or null: adding the same file twice makes it count and
            // enumerate twice.
            this.files.Add(codeFile);
        }

        /// <inheritdoc />
        public IEnumerator<ICodeFile> GetEnumerator()
        {
            return this.files.GetEnumerator();
        }

        #endregion

        #region Explicit Interface Methods

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator forwards to the generic one, so both walk the same list.
            return this.GetEnumerator();
        }

        #endregion
    }
}
