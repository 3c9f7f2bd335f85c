namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// The type of a referenced file, from its extension. The names the validators expect are aliases of the types
    /// a file reference reports.
    /// </summary>
    public enum FileType
    {
        /// <summary>An extension of no known type.</summary>
        NotSet,

        /// <summary>A simulation system (.ssd).</summary>
        SimulationSystem,

        /// <summary>A VPU description (.vpu).</summary>
        VpuFile,

        /// <summary>An ASAM MCD-2 MC variable description (.a2l).</summary>
        A2l,

        /// <summary>A trace file variable description (.trc).</summary>
        TraceFile,

        /// <summary>A compiled trace file (.trz).</summary>
        CompiledTraceFile,

        /// <summary>A system description file (.sdf).</summary>
        Sdf,

        /// <summary>A symbol table (.xml).</summary>
        SymbolTable,

        /// <summary>The file downloaded to the target (the TSM's download file extension).</summary>
        TargetCode,

        /// <summary>The executable built by the compiler (the TSM's executable file extension).</summary>
        CompilerExecutable,

        /// <summary>The map file of the linker (the TSM's map file extension).</summary>
        MapFile,

        /// <summary>A label file.</summary>
        LabelFile,

        /// <summary>The XML form of a system description file.</summary>
        SdfXmlFile,

        /// <summary>The block form of a system description file.</summary>
        SdfBlkFile,

        /// <summary>A simulation project: a simulation system.</summary>
        SimulationProject = SimulationSystem,

        /// <summary>The description of a VPU.</summary>
        MetaDataFile = VpuFile,

        /// <summary>An A2L file.</summary>
        A2lFile = A2l,

        /// <summary>A TRC file.</summary>
        TrcFile = TraceFile,

        /// <summary>A TRZ file.</summary>
        TrzFile = CompiledTraceFile,

        /// <summary>An SDF file.</summary>
        SdfFile = Sdf,

        /// <summary>A symbol table.</summary>
        SymbolTableFile = SymbolTable,

        /// <summary>An executable: what the compiler builds, including the file downloaded to the target.</summary>
        ExecutableFile = CompilerExecutable,

        /// <summary>A custom file: of no known type.</summary>
        CustomFile = NotSet,
    }
}
