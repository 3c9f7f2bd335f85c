namespace torneTec.Veos.Common.Libraries.BuilderTypes.IO
{
    /// <summary>
    /// The format of a file a VPU is built from. The builder's parts spell the formats in several ways; the spellings
    /// of one format are aliases of equal value.
    /// </summary>
    public enum CodeFileFormat
    {
        /// <summary>A file of unknown format.</summary>
        Unknown = 0,

        /// <summary>A C source file (.c).</summary>
        CSource = 1,

        /// <summary>A C source file (.c).</summary>
        CSourceFile = CSource,

        /// <summary>A C source file (.c).</summary>
        SourceFile = CSource,

        /// <summary>A C header file (.h).</summary>
        HeaderFile = 2,

        /// <summary>A C header file (.h), which the preprocessor includes into a source.</summary>
        PreprocessedSourceFile = HeaderFile,

        /// <summary>An assembler source file.</summary>
        Assembler = 3,

        /// <summary>An assembler source file.</summary>
        AssemblerFile = Assembler,

        /// <summary>An object file of the target's compiler.</summary>
        Object = 4,

        /// <summary>An object file of the target's compiler.</summary>
        ObjectFile = Object,

        /// <summary>An object file of the target's compiler.</summary>
        ObjectCodeFile = Object,

        /// <summary>A library of the target's compiler.</summary>
        Library = 5,

        /// <summary>A library of the target's compiler.</summary>
        LibraryFile = Library,
    }
}
