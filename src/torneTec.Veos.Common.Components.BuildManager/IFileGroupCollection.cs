using torneTec.Veos.Common.Libraries.BuilderTypes.Make;

namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// The file groups of a makefile fragment, one per format.
    /// </summary>
    public interface IFileGroupCollection
    {
        /// <summary>Gets the C source files.</summary>
        IFileGroup SourceFiles { get; }

        /// <summary>Gets the libraries.</summary>
        IFileGroup LibraryFiles { get; }

        /// <summary>Gets the object files.</summary>
        IFileGroup ObjectFiles { get; }

        /// <summary>Gets the assembler source files.</summary>
        IFileGroup AssemblerFiles { get; }
    }
}
