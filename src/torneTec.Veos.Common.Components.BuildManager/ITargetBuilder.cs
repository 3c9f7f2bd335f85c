using System;
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.BuilderTypes.Build;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// Builds one target (VPU): writes its makefile fragment "&lt;ModuleName&gt;.mk", compiles it with make into its
    /// binary and parses the symbol table of the binary.
    /// </summary>
    public interface ITargetBuilder
    {
        #region Properties

        /// <summary>Gets or sets the name of the module (a C identifier); it names the binary.</summary>
        string ModuleName { get; set; }

        /// <summary>Gets or sets the identifier of the VPU.</summary>
        Guid VpuGuid { get; set; }

        /// <summary>Gets or sets the existing directory make runs in; the build directory is created below it.</summary>
        string ModuleDir { get; set; }

        /// <summary>Gets or sets the configuration of the Target Simulation Module the target is built with.</summary>
        ITsmConfiguration TsmConfiguration { get; set; }

        /// <summary>Gets the analyses the build performs.</summary>
        IAnalysisSettings CodeAnalysis { get; }

        /// <summary>Gets or sets whether make shows the commands it runs.</summary>
        bool EnableVerboseMode { get; set; }

        /// <summary>Gets or sets further options of the compiler.</summary>
        string CompilerOptions { get; set; }

        /// <summary>Gets the files of the application (model); header files name include directories.</summary>
        IList<ICodeFileDescriptor> ApplicationFiles { get; }

        /// <summary>Gets the files of the frame (generated code); header files name include directories.</summary>
        IList<ICodeFileDescriptor> FrameFiles { get; }

        /// <summary>Gets further include directories.</summary>
        IList<string> IncludeDirectories { get; }

        /// <summary>Gets lines appended to the makefile fragment, e.g. "CFLAGS+=-DX".</summary>
        ICollection<string> CustomMakeFileLines { get; }

        /// <summary>Gets the path of the binary, known once the makefile is made.</summary>
        string ModuleFileName { get; }

        /// <summary>Gets whether the last build of the target is valid.</summary>
        bool BuildValid { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the target at once, in the calling thread, unless its last build is still valid.
        /// </summary>
        void Build();

        /// <summary>
        /// Checks the configuration, creates the build directory and writes the makefile fragment.
        /// </summary>
        void MakeMakefile();

        /// <summary>
        /// Runs make.
        /// </summary>
        void CompileSources();

        /// <summary>
        /// Writes the symbol table of the binary.
        /// </summary>
        void ParseSymbolTable();

        /// <summary>
        /// Ends the build: collects its files if it succeeded and raises <see cref="OnTargetBuildCompleted"/>.
        /// </summary>
        /// <param name="buildResultState">The result of the build.</param>
        void FinishBuild(BuildResultState buildResultState);

        #endregion

        #region Events

        /// <summary>Raised when the build of the target ends.</summary>
        event TargetBuildCompletedEventHandler OnTargetBuildCompleted;

        #endregion
    }
}
