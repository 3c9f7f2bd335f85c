using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Make
{
    /// <summary>
    /// A set of code files that holds only files of one format.
    /// </summary>
    public interface ILimitedCodeFileSet : ICollection<ICodeFileDescriptor>
    {
        /// <summary>Gets the format of the files the set holds.</summary>
        CodeFileFormat FileFormat { get; }
    }
}
