using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// A unit of generated code (a header, a source file or both) that a code generator saves.
    /// </summary>
    public interface IGeneratedCodeFile
    {
        /// <summary>Gets the name of the unit, the file name without extension.</summary>
        string Name { get; }

        /// <summary>
        /// Fills the unit with its code and writes its files into a folder.
        /// </summary>
        /// <param name="outputFolder">The folder.</param>
        /// <returns>The written files.</returns>
        IList<ICodeFile> Save(string outputFolder);
    }
}
