namespace torneTec.Veos.Common.Libraries.BuilderTypes.IO
{
    /// <summary>
    /// Describes a file a VPU is built from: a C source, a header, an assembler source, an object file or a library.
    /// </summary>
    public interface ICodeFileDescriptor : IFileDescriptor
    {
        /// <summary>Gets the format of the file.</summary>
        CodeFileFormat FileFormat { get; }

        /// <summary>Gets the name of the file, with its extension.</summary>
        string Name { get; }

        /// <summary>Gets the directory of the file.</summary>
        string Path { get; }
    }
}
