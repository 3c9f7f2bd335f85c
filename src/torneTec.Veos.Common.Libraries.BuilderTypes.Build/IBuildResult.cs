using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Build
{
    /// <summary>
    /// The files the build of a VPU produced.
    /// </summary>
    public interface IBuildResult
    {
        /// <summary>Gets the platform the VPU was built for.</summary>
        ITargetPlatform TargetPlatform { get; }

        /// <summary>Gets the file that is loaded into the simulator.</summary>
        IFileDescriptor DownloadFile { get; }

        /// <summary>Gets the executable file.</summary>
        IFileDescriptor ExecutableFile { get; }

        /// <summary>Gets the map file of the linker.</summary>
        IFileDescriptor MapFile { get; }

        /// <summary>Gets the symbol table (the symbols of the VPU with their addresses).</summary>
        IFileDescriptor SymbolTableFile { get; }

        /// <summary>Gets the result of the code size analysis.</summary>
        IFileDescriptor CodeSizeAnalysisFile { get; }

        /// <summary>Gets further files of the build, e.g. the results of the code coverage analysis.</summary>
        IFileCollection<IFileDescriptor> CustomFiles { get; }
    }
}
