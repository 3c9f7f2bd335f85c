using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.IO
{
    /// <summary>
    /// The code files a code generator has written.
    /// </summary>
    public interface ICodeFileCollection : IEnumerable<ICodeFile>
    {
        /// <summary>Gets the number of files.</summary>
        int Count { get; }

        /// <summary>
        /// Adds a written file.
        /// </summary>
        /// <param name="codeFile">The file.</param>
        void Add(ICodeFile codeFile);
    }
}
